/*
 * Builds a pre-unload audit report from an import date range, an export date range, an import form
 * and either a chosen company or the logged-in company. Page_Load checks the role and fills the
 * company list. The two radio handlers turn that list on or off. GetFieldValues reads the controls
 * into a dictionary whose keys are exactly the ones GenerateDataSource and GenerateParameters
 * later read. GenerateDataSource turns those values into stored-procedure parameters and renames
 * the result tables. GenerateParameters turns the dates into display strings for the report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Net.Mail;
using SupplyTrack.Controls;
using System.Web.UI;
using Resources;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Reports
{
    public partial class ReporteAuditoriaPreDescarga : ReportPage
    {
        /// <summary>
        /// Being static, this holds one value per application domain rather than one per request.
        /// Page_Load and GetFieldValues each declare a local li that hides it within them.
        /// </summary>
        private static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                // The role check uses the LoginInfo kept in session, while the entity lookup below
                // uses LoginInfo.CurrentLoginInfo. Response.Redirect(string) ends the response, so
                // a user without the role never reaches the list binding.
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                if (!securityBLL.IsInRole("1647"))
                {
                    Response.Redirect("~/Formas/noacceso.aspx");
                }

                EntidadBLL entidadBLL;
                entidadBLL = new EntidadBLL(new LoginInfo());
                EntidadFinder entidadFinder;
                entidadFinder = new EntidadFinder();
                IList<Entidad> ListaEntidad = new List<Entidad>();
                List<Entidad> listEntitySpace = new List<Entidad>();
                entidadFinder.Login = li.Login;
                // The entities come back filtered by the login name of the current user, so the
                // list only offers companies tied to that user.
                ListaEntidad = entidadBLL.SelectEntityByUser(entidadFinder);
                foreach (Entidad ent in ListaEntidad)
                {
                    // This changes RazonSocial on the returned objects themselves so the list
                    // shows the number before the name. For example, NumeroEntidad 15 and
                    // RazonSocial "Ferretera" display as "15 / Ferretera".
                    ent.RazonSocial = ent.NumeroEntidad + " / " + ent.RazonSocial;
                    listEntitySpace.Add(ent);
                }
                ddlCompany.DataSource = listEntitySpace;
                ddlCompany.DataTextField = "RazonSocial";
                // The bound value is what GetFieldValues later converts with Convert.ToInt32 as
                // the company id.
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
            }
        }
        /// <summary>
        /// Turns the company list back on so a company can be picked. GetFieldValues only reads
        /// ddlCompany when rdbCompany is checked.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, System.EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }
        /// <summary>
        /// Turns the list off and restyles it when the report is run for the logged-in company
        /// instead.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, System.EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }
        public static string GetReportTitle()
        {
            return "AuditoriaPreDescarga";
        }

        public static string GetReportVirtualPath()
        {
            // GenerateDataSource renames the procedure's result tables DataSet1 through DataSet38
            // for this report.
            return "~/WEB/Reports/ReporteAuditoriaPreDescarga.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            // The array holds six entries, and the second is the enum's default value.
            return new ReportFormat[] { ReportFormat.Word, default(ReportFormat), ReportFormat.Excel, ReportFormat.PDF, ReportFormat.Image, ReportFormat.XML };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

        /// <summary>
        /// Expects every key that GetFieldValues adds; a missing key throws KeyNotFoundException.
        /// Each date is turned into a string and parsed back with Convert.ToDateTime under the
        /// current culture.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            List<SqlParameter> paramList = new List<SqlParameter>();
            DateTime FechaInicial = Convert.ToDateTime(fields["FechaInicial"].ToString());

            paramList.Add(new SqlParameter("@IdCompanyActivo", fields["IdCompanyActivo"]));
            // IdCompanyReport is -1 when the report runs for the logged-in company rather than a
            // chosen one.
            paramList.Add(new SqlParameter("@IdCompanyReport", fields["IdCompanyReport"]));
            // RFCCompany is null in company mode. ADO.NET sends no value for a parameter whose
            // Value is null, so the procedure then falls back on its own default for @RFCActivo.
            paramList.Add(new SqlParameter("@RFCActivo", fields["RFCCompany"]));
            paramList.Add(new SqlParameter("@FechaInicialImportacion", Convert.ToDateTime(fields["FechaInicial"].ToString())));
            paramList.Add(new SqlParameter("@FechaFinalImportacion", Convert.ToDateTime(fields["FechaFinal"].ToString())));
            paramList.Add(new SqlParameter("@FechaInicialExportacion", Convert.ToDateTime(fields["FechaInicialExportacion"].ToString())));
            paramList.Add(new SqlParameter("@FechaFinalExportacion", Convert.ToDateTime(fields["FechaFinalExportacion"].ToString())));
            // ImportForm is the string SelectedValue of the radio list, empty when nothing is
            // selected.
            paramList.Add(new SqlParameter("@ImportForm", fields["ImportForm"]));

            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_ReporteAuditoriaPreDescarga", paramList.ToArray());
            // The procedure has to return at least 38 result sets; indexing a table that is not
            // there throws IndexOutOfRangeException before any renaming is returned.
            ds.Tables[0].TableName = "DataSet1";
            ds.Tables[0].Namespace = "DataSet1";
            ds.Tables[1].TableName = "DataSet2";
            ds.Tables[1].Namespace = "DataSet2";
            ds.Tables[2].TableName = "DataSet3";
            ds.Tables[2].Namespace = "DataSet3";
            ds.Tables[3].TableName = "DataSet4";
            ds.Tables[3].Namespace = "DataSet4";
            ds.Tables[4].TableName = "DataSet5";
            ds.Tables[4].Namespace = "DataSet5";
            ds.Tables[5].TableName = "DataSet6";
            ds.Tables[5].Namespace = "DataSet6";
            ds.Tables[6].TableName = "DataSet7";
            ds.Tables[6].Namespace = "DataSet7";
            ds.Tables[7].TableName = "DataSet8";
            ds.Tables[7].Namespace = "DataSet8";
            ds.Tables[8].TableName = "DataSet9";
            ds.Tables[8].Namespace = "DataSet9";
            ds.Tables[9].TableName = "DataSet10";
            ds.Tables[9].Namespace = "DataSet10";
            ds.Tables[10].TableName = "DataSet11";
            ds.Tables[10].Namespace = "DataSet11";
            ds.Tables[11].TableName = "DataSet12";
            ds.Tables[11].Namespace = "DataSet12";
            ds.Tables[12].TableName = "DataSet13";
            ds.Tables[12].Namespace = "DataSet13";
            ds.Tables[13].TableName = "DataSet14";
            ds.Tables[13].Namespace = "DataSet14";
            ds.Tables[14].TableName = "DataSet15";
            ds.Tables[14].Namespace = "DataSet15";
            ds.Tables[15].TableName = "DataSet16";
            ds.Tables[15].Namespace = "DataSet16";
            ds.Tables[16].TableName = "DataSet17";
            ds.Tables[16].Namespace = "DataSet17";
            ds.Tables[17].TableName = "DataSet18";
            ds.Tables[17].Namespace = "DataSet18";
            ds.Tables[18].TableName = "DataSet19";
            ds.Tables[18].Namespace = "DataSet19";
            ds.Tables[19].TableName = "DataSet20";
            ds.Tables[19].Namespace = "DataSet20";
            ds.Tables[20].TableName = "DataSet21";
            ds.Tables[20].Namespace = "DataSet21";
            ds.Tables[21].TableName = "DataSet22";
            ds.Tables[21].Namespace = "DataSet22";
            ds.Tables[22].TableName = "DataSet23";
            ds.Tables[22].Namespace = "DataSet23";
            ds.Tables[23].TableName = "DataSet24";
            ds.Tables[23].Namespace = "DataSet24";
            ds.Tables[24].TableName = "DataSet25";
            ds.Tables[24].Namespace = "DataSet25";
            ds.Tables[25].TableName = "DataSet26";
            ds.Tables[25].Namespace = "DataSet26";
            ds.Tables[26].TableName = "DataSet27";
            ds.Tables[26].Namespace = "DataSet27";
            ds.Tables[27].TableName = "DataSet28";
            ds.Tables[27].Namespace = "DataSet28";
            ds.Tables[28].TableName = "DataSet29";
            ds.Tables[28].Namespace = "DataSet29";
            ds.Tables[29].TableName = "DataSet30";
            ds.Tables[29].Namespace = "DataSet30";
            ds.Tables[30].TableName = "DataSet31";
            ds.Tables[30].Namespace = "DataSet31";
            ds.Tables[31].TableName = "DataSet32";
            ds.Tables[31].Namespace = "DataSet32";
            ds.Tables[32].TableName = "DataSet33";
            ds.Tables[32].Namespace = "DataSet33";
            ds.Tables[33].TableName = "DataSet34";
            ds.Tables[33].Namespace = "DataSet34";
            ds.Tables[34].TableName = "DataSet35";
            ds.Tables[34].Namespace = "DataSet35";
            ds.Tables[35].TableName = "DataSet36";
            ds.Tables[35].Namespace = "DataSet36";
            ds.Tables[36].TableName = "DataSet37";
            ds.Tables[36].Namespace = "DataSet37";
            ds.Tables[37].TableName = "DataSet38";
            ds.Tables[37].Namespace = "DataSet38";

            return ds;
        }

        /// <summary>
        /// Produces the values the report shows rather than the query inputs. Each date becomes a
        /// string with a two-digit month, a two-digit day and a four-digit year.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            DateTime FechaInicial = Convert.ToDateTime(fields["FechaInicial"]);
            // In a custom format, "/" is replaced by the current culture's date separator, so a
            // culture that uses "-" prints the month and day joined by "-" instead.
            string valuFechaInicial = string.Format("{0:MM/dd/yyyy}", FechaInicial);
            DateTime FechaFinal = Convert.ToDateTime(fields["FechaFinal"]);
            string valuFechaFinal = string.Format("{0:MM/dd/yyyy}", FechaFinal);

            DateTime FechaInicialExportacion = Convert.ToDateTime(fields["FechaInicialExportacion"]);
            string valuFechaInicialExportacion = string.Format("{0:MM/dd/yyyy}", FechaInicialExportacion);
            DateTime FechaFinalExportacion = Convert.ToDateTime(fields["FechaFinalExportacion"]);
            string valuFechaFinalExportacion = string.Format("{0:MM/dd/yyyy}", FechaFinalExportacion);
            string valueName = fields["NombreEntidad"].ToString();

            // The IdCompany report parameter carries the Company resource string, not a numeric
            // id.
            parameters.Add("IdCompany", Resources.SupplyTrack.Company);
            parameters.Add("FechaInicial", valuFechaInicial);
            parameters.Add("FechaFinal", valuFechaFinal);
            parameters.Add("FechaInicialExportacion", valuFechaInicialExportacion);
            parameters.Add("FechaFinalExportacion", valuFechaFinalExportacion);
            parameters.Add("NombreEntidad", fields["NombreEntidad"].ToString());
            return parameters;
        }

        /// <summary>
        /// Empties the two import date boxes and the error text. The export date boxes, company
        /// choice and import form keep their values.
        /// </summary>
        public override void ClearFields()
        {
            txtFromStatusDate.Text = string.Empty;
            txtToStatusDate.Text = string.Empty;
            AbstractReport1.ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Resolves which company the report is for and gathers the dates from the text boxes. Any
        /// date text that Convert.ToDateTime cannot parse under the current culture, empty text
        /// included, throws FormatException.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            LoginInfo li = LoginInfo.CurrentLoginInfo;

            int IdCompanyReport;
            string RFCCompany = null;
            int IdCompany;

            // Company mode uses the selected list value both as the active company and as the
            // company to report on. An empty selection throws FormatException in Convert.ToInt32.
            if (rdbCompany.Checked)
            {
                IdCompanyReport = Convert.ToInt32(ddlCompany.SelectedValue);
                RFCCompany = null;
                IdCompany = Convert.ToInt32(ddlCompany.SelectedValue);
            }
            else
            {
                // Otherwise the report runs for the logged-in company. That company's RFC is
                // looked up, and the lookup must return at least one entity or [0] throws.
                li = LoginInfo.CurrentLoginInfo;
                EntidadFinder entidadFinder;
                entidadFinder = new EntidadFinder();
                entidadFinder.IdEntidad = li.IdCompany;
                EntidadBLL entidadBLL;
                entidadBLL = new EntidadBLL(li);
                IList<Entidad> ListSelectEntidad = entidadBLL.SelectentityById(entidadFinder);
                RFCCompany = ListSelectEntidad[0].RFC;
                // -1 tells the procedure that no specific company was chosen.
                IdCompanyReport = (-1);
                IdCompany = li.IdCompany;
            }
            // A second lookup by IdCompany supplies the company name shown in the report,
            // whichever branch set IdCompany.
            EntidadFinder finder;
            finder = new EntidadFinder();
            finder.IdEntidad = IdCompany;
            EntidadBLL entidadbll;
            entidadbll = new EntidadBLL(li);
            IList<Entidad> ListSelectEntidadbll = entidadbll.SelectentityById(finder);
            string NameCompany = ListSelectEntidadbll[0].RazonSocial;
            parameters.Add("IdCompanyActivo", IdCompany);
            parameters.Add("FechaInicial", Convert.ToDateTime(txtFromStatusDate.Text));
            parameters.Add("FechaFinal", Convert.ToDateTime(txtToStatusDate.Text));
            parameters.Add("IdCompanyReport", IdCompanyReport);
            parameters.Add("RFCCompany", RFCCompany);
            parameters.Add("FechaInicialExportacion", Convert.ToDateTime(txtFromStatusDateExp.Text));
            parameters.Add("FechaFinalExportacion", Convert.ToDateTime(txtToStatusDateExp.Text));
            parameters.Add("NombreEntidad", NameCompany);
            // The selected value is passed through as text; GenerateDataSource forwards it
            // unchanged as @ImportForm.
            parameters.Add("ImportForm", rdbImportForm.SelectedValue);

            return parameters;
        }
    }
}
