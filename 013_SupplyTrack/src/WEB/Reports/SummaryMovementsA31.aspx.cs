/*
 * Produces the A-31 summary of movements for a date range, filtered either by a company picked
 * from the entities linked to the user's login or by the RFC of the user's current company.
 * Page_Load checks the role and fills the company list, and GetFieldValues turns the form into the
 * field dictionary that GenerateDataSource and GenerateParameters read. The static li field
 * carries the login info to the static report methods, so Page_Load or GetFieldValues must assign
 * it before GenerateDataSource runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Resources;
using SupplyTrack.Controls;
using SupplyTrack.WEB.Controls;

namespace SupplyTrack.WEB.Reports
{
    public partial class SummaryMovementsA31 : ReportPage
    {
        public string Login { get { return LoginInfo.CurrentLoginInfo.Login; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The value is refreshed on every request because li is static and shared by all page
            // instances.
            li = LoginInfo.CurrentLoginInfo;

            if (!IsPostBack)
            {
                SecurityBLL security = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                // Users without that role are redirected; Response.Redirect ends the request, so
                // they never reach the list filling below.
                if (!security.IsInRole("1606")) Response.Redirect("~/Formas/noacceso.aspx");

                EntidadBLL oEntityBLL = new EntidadBLL(new LoginInfo());
                EntidadFinder oEntityFinder = new EntidadFinder();
                IList<Entidad> olEntidad = new List<Entidad>();
                List<Entidad> oLstEntity = new List<Entidad>();
                oEntityFinder.Login = Login;
                olEntidad = oEntityBLL.SelectEntityByUser(oEntityFinder);

                foreach (Entidad entidad in olEntidad)
                {
                    // The entity object is changed in place so the drop-down shows number and name
                    // together, such as "12 / name".
                    entidad.RazonSocial = entidad.NumeroEntidad + " / " + entidad.RazonSocial;
                    oLstEntity.Add(entidad);
                }

                ddlCompany.DataSource = oLstEntity;
                ddlCompany.DataTextField = "RazonSocial";
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();
            }
        }
        public static string GetReportTitle()
        {
            return "Summary movements A-31 report";
        }
        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/SummaryMovementsA31.rdlc";
        }
        /// <summary>
        /// Choosing the company option enables the drop-down and gives it the white background.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            this.ddlCompany.Enabled = true;
            this.ddlCompany.CssClass = "BackgroundWhite";
        }

        /// <summary>
        /// Choosing the RFC option disables the company drop-down, and GetFieldValues then sends -1
        /// as the company.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            this.ddlCompany.Enabled = false;
            this.ddlCompany.CssClass = "ComboObligatorio";
        }

        public static Tools.ReportFormat[] GetAvailableFormats()
        {
            return new Tools.ReportFormat[] {
                Tools.ReportFormat.Pdf,
                Tools.ReportFormat.Image,
                Tools.ReportFormat.Excel,
                Tools.ReportFormat.Word,
                Tools.ReportFormat.Csv,
                Tools.ReportFormat.Xlsx
            };
        }
        public static Tools.ReportFormat GetDefaultFormat()
        {
            return Tools.ReportFormat.Word;
        }
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            // The stored procedure receives both filters, but only one carries a value, because
            // GetFieldValues sets IdCompany to -1 in RFC mode and RFC to null in company mode.
            List<SqlParameter> parameters = new List<SqlParameter>();
            int IdCompany = li.IdCompany;
            DateTime FechaInicial = Convert.ToDateTime(fields["FechaInicial"].ToString());
            parameters.Add(new SqlParameter("@IdCompany", Convert.ToInt32(fields["IdCompany"].ToString())));
            parameters.Add(new SqlParameter("@FechaInicial", Convert.ToDateTime(fields["FechaInicial"].ToString())));
            parameters.Add(new SqlParameter("@FechaFinal", Convert.ToDateTime(fields["FechaFinal"].ToString())));
            // Culture is read from the shared static li, not from fields.
            parameters.Add(new SqlParameter("@Culture", li.Culture));
            parameters.Add(new SqlParameter("@RFC", fields["RFC"]));
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_SummaryMovementsA31", parameters.ToArray());
            // Renaming the first eight result tables to DataSet1 through DataSet8 lets the
            // report's datasets bind by name. The procedure must return at least eight result sets
            // or this indexing throws.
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

            return ds;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            DateTime fromdate = Convert.ToDateTime(fields["FechaInicial"]);
            // Dates are formatted month first, so the fifth of March becomes 03/05 followed by the
            // year; '/' stands for the current culture's date separator.
            string dt = String.Format("{0:MM/dd/yyyy}", fromdate);
            DateTime ToDate = Convert.ToDateTime(fields["FechaFinal"]);
            string dtTo = String.Format("{0:MM/dd/yyyy}", ToDate);
            DateTime dateNow = System.DateTime.Now;
            string dtNow = String.Format("{0:MM/dd/yyyy}", dateNow);
            parameters.Add("IdCompany", Resources.SupplyTrack.Company);
            parameters.Add("FechaInicial", dt);
            parameters.Add("FechaFinal", dtTo);
            parameters.Add("DateNow", dtNow);
            parameters.Add("From", Resources.SupplyTrack.From);
            parameters.Add("To", Resources.SupplyTrack.To);
            parameters.Add("SummaryMovementsA31", Resources.SupplyTrack.SummaryMovementsA31);
            parameters.Add("ReportReleaseDate", Resources.SupplyTrack.ReportReleaseDate);
            parameters.Add("TaxId", Resources.SupplyTrack.TaxId);
            parameters.Add("PeriodOfReport", Resources.SupplyTrack.PeriodOfReport);
            parameters.Add("Cargos", Resources.SupplyTrack.Cargos);
            parameters.Add("MovementsDetailVAT", Resources.SupplyTrack.MovementsDetailVAT);
            parameters.Add("ClaveDocumento", Resources.SupplyTrack.ClaveDocumento);
            parameters.Add("Descripcion", Resources.SupplyTrack.Description);
            parameters.Add("TaxCredit", Resources.SupplyTrack.TaxCredit);
            parameters.Add("VatCredit", Resources.SupplyTrack.VatCredit);
            parameters.Add("IEPSCredit", Resources.SupplyTrack.IEPSCredit);
            parameters.Add("Balance", Resources.SupplyTrack.Balance);
            parameters.Add("Payment", Resources.SupplyTrack.Payment);
            parameters.Add("Totals", Resources.SupplyTrack.Totals);
            parameters.Add("CustomsDestination", Resources.SupplyTrack.CustomsDestination);
            parameters.Add("ValorComercialMXN", Resources.SupplyTrack.ValorComercialMXN);
            parameters.Add("Mercancia", Resources.SupplyTrack.Mercancia);
            parameters.Add("ActivoFijo", Resources.SupplyTrack.ActivoFijo);
            return parameters;
        }
        public override void ClearFields()
        {
            this.txtFromStatusDate.Text = string.Empty;
            this.txtToStatusDate.Text = string.Empty;
            // Clearing the error message as well removes any earlier failure text along with the
            // dates.
            this.AbstractReport1.ErrorMessage = string.Empty;

        }

        #region Protected and Private members

        /// <summary>
        /// Static, so every page instance and request shares this one reference, last written by
        /// Page_Load or GetFieldValues.
        /// </summary>
        private static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;

        #endregion


        public override Dictionary<string, object> GetFieldValues(Tools.ReportFormat format)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            string rfc = null;
            li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            EntidadFinder ef = new EntidadFinder();
            ef.IdEntidad = li.IdCompany;
            EntidadBLL eBLL = new EntidadBLL(li);
            IList<Entidad> X = eBLL.SelectentityById(ef);
            // Assumes the current company is found; an empty result makes this index throw.
            rfc = X[0].RFC;
            // Convert.ToDateTime parses the text with the current culture and throws on an empty
            // or invalid date.
            fields.Add("FechaInicial", Convert.ToDateTime(txtFromStatusDate.Text));
            fields.Add("FechaFinal", Convert.ToDateTime(txtToStatusDate.Text));
            // In RFC mode the company id is -1, and in company mode the RFC is null, so only the
            // chosen filter carries a value.
            fields.Add("IdCompany", rdbCompany.Checked ? Convert.ToInt32(ddlCompany.SelectedValue) : -1);
            fields.Add("RFC", rdbRFC.Checked ? rfc : null);
            return fields;
        }
    }
}
