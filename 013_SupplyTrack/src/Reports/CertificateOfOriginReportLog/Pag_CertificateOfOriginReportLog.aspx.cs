/*
 * Serves the certificate-of-origin log report. Page_Load checks the user's role, and
 * GetFieldValues copies the filter control's values into a dictionary. The static
 * GenerateDataSource and GenerateParameters then turn that dictionary into stored-procedure
 * parameters and report labels. The static members share the class-level li field, so the login
 * and company they use come from whatever Page_Load or GenerateParameters last assigned. When
 * company settings exist, the title and labels are read under the company's culture, limited to
 * es-MX or en-US, and the thread cultures are put back afterwards.
 */
namespace SupplyTrack.WEB.Reports
{
    using System;
    using System.Data;
    using System.Collections.Generic;

    using System.Data.SqlClient;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Controls;
    using SupplyTrack.WEB.UserControls;
    using SupplyTrack.Tools;
    using System.Globalization;

    public class Pag_CertificateOfOriginReportLog : ReportPage
    {
        protected WEB.Controls.AbstractReport abstractReport;
        protected CertificateOfOriginReportLogFilter COFilter;
        /// <summary>
        /// Static so the static report methods can reach it; it holds whichever login was last
        /// assigned, not one fixed per page instance.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        #region Page Events

        //** Page Load
        protected void Page_Load(object sender, EventArgs e)
        {

            // Refreshed before the role check so the static methods called later in this request
            // use this request's login.
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL security = new SecurityBLL(li);
            // Users without permission 1597 go to the no-access page; Response.Redirect with one
            // argument ends the response, so the rest of the page does not run.
            if (!security.IsInRole("1597"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }


        #endregion

        #region Clean Values
        public override void ClearFields()
        {
            COFilter.ClearFields();
        }
        #endregion

        #region Report Events

        public override System.Collections.Generic.Dictionary<string, object> GetFieldValues(SupplyTrack.Tools.ReportFormat format)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            // getValues must run first so the filter's properties hold the posted values; each key
            // below must match the key GenerateDataSource looks up, including the spelling
            // CertificateOfOrigen.
            COFilter.getValues();

            dict.Add("FileName", COFilter.FileName);
            dict.Add("StartDate", COFilter.StartDate);
            dict.Add("EndDate", COFilter.EndDate);
            dict.Add("DUNSNumber", COFilter.DUNSNumber);
            dict.Add("NAFTACountry", COFilter.NAFTACountry);
            dict.Add("CertificateOfOrigen", COFilter.CertificateOfOrigen);
            dict.Add("MfrCountry", COFilter.MfrCountry);
            dict.Add("CertificateStatus", COFilter.CertificateStatus);
            dict.Add("EffectiveDate", COFilter.EffectiveDate);
            dict.Add("TerminationDate", COFilter.TerminationDate);
            dict.Add("ValidRegister", COFilter.ValidRegister);
            dict.Add("PartNumber", COFilter.PartNumber);

            return dict;
        }


        public static string GetReportTitle()
        {
            // This first read uses the request's current culture and is what gets returned when
            // the company has no settings row.
            string strTitle = Resources.SupplyTrack.CertificateOfOriginReportTitle;
            CultureInfo CIOrigin, CIOriginUI;
            string strCulture = "en-US";
            CIOrigin = Thread.CurrentThread.CurrentCulture;
            CIOriginUI = Thread.CurrentThread.CurrentUICulture;
            //Aqui se saca el idioma de la Company
            SettingsBLL stbll = new SettingsBLL(li);
            Settings Settings = stbll.SelectCompany(li.IdCompany);
            if (Settings != null)
            {
                strCulture = Settings.STTASCertificateOfOriginCulture;
                // Only es-MX is kept as configured; any other value, for example fr-FR, falls back
                // to en-US.
                if (!strCulture.Equals("es-MX")) { strCulture = "en-US"; }
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(strCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);

                // Reading the resource again while the cultures are switched yields the title in
                // the company's language; the saved cultures are restored right after, so the rest
                // of the request keeps its own language.
                strTitle = Resources.SupplyTrack.CertificateOfOriginReportTitle;

                Thread.CurrentThread.CurrentCulture = CIOrigin;
                Thread.CurrentThread.CurrentUICulture = CIOriginUI;
            }

            return strTitle;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/CertificateOfOriginLog.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            ReportFormat[] returnValues = new ReportFormat[5];
            returnValues[0] = ReportFormat.Html32;
            returnValues[2] = ReportFormat.Excel;
            returnValues[3] = ReportFormat.Pdf;
            returnValues[4] = ReportFormat.Table;
            return returnValues;
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Pdf;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            // The thirteen names must match the parameters of the procedure run by
            // CertificateOfOriginLogReport.
            SqlParameter[] parameters = new SqlParameter[13];

            parameters[0] = new SqlParameter("@FileName", SqlDbType.VarChar);
            parameters[1] = new SqlParameter("@PartNumber", SqlDbType.VarChar);
            parameters[2] = new SqlParameter("@StartDate", SqlDbType.DateTime);
            parameters[3] = new SqlParameter("@EndDate", SqlDbType.DateTime);
            parameters[4] = new SqlParameter("@CertificateOrigin", SqlDbType.VarChar);
            parameters[5] = new SqlParameter("@DUNSNumber", SqlDbType.VarChar);
            parameters[6] = new SqlParameter("@EffectiveDate", SqlDbType.Date);
            parameters[7] = new SqlParameter("@TerminationDate", SqlDbType.Date);
            parameters[8] = new SqlParameter("@IdCertificateStatus", SqlDbType.Int);
            parameters[9] = new SqlParameter("@IdNAFTACountry", SqlDbType.Int);
            parameters[10] = new SqlParameter("@IdMfrCountry", SqlDbType.Int);
            parameters[11] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[12] = new SqlParameter("@ValidRegister", SqlDbType.Bit);

            // When GetString gives null or an empty string, null is passed instead of an empty
            // string. The Date, DateTime, Int and Bit parameters receive strings that ADO.NET
            // converts to the declared type when the command runs, so a CertificateStatus of "3"
            // reaches @IdCertificateStatus as the integer 3.
            parameters[0].Value = String.IsNullOrEmpty(GetString(dict, "FileName")) ? (object)null : GetString(dict, "FileName");
            parameters[1].Value = String.IsNullOrEmpty(GetString(dict, "PartNumber")) ? (object)null : GetString(dict, "PartNumber");
            parameters[2].Value = String.IsNullOrEmpty(GetString(dict, "StartDate")) ? (object)null : GetString(dict, "StartDate");
            parameters[3].Value = String.IsNullOrEmpty(GetString(dict, "EndDate")) ? (object)null : GetString(dict, "EndDate");
            // The dictionary key CertificateOfOrigen feeds the parameter @CertificateOrigin; both
            // spellings have to stay as they are.
            parameters[4].Value = String.IsNullOrEmpty(GetString(dict, "CertificateOfOrigen")) ? (object)null : GetString(dict, "CertificateOfOrigen");
            parameters[5].Value = String.IsNullOrEmpty(GetString(dict, "DUNSNumber")) ? (object)null : GetString(dict, "DUNSNumber");
            parameters[6].Value = String.IsNullOrEmpty(GetString(dict, "EffectiveDate")) ? (object)null : GetString(dict, "EffectiveDate");
            parameters[7].Value = String.IsNullOrEmpty(GetString(dict, "TerminationDate")) ? (object)null : GetString(dict, "TerminationDate");
            parameters[8].Value = String.IsNullOrEmpty(GetString(dict, "CertificateStatus")) ? (object)null : GetString(dict, "CertificateStatus");
            parameters[9].Value = String.IsNullOrEmpty(GetString(dict, "NAFTACountry")) ? (object)null : GetString(dict, "NAFTACountry");
            parameters[10].Value = String.IsNullOrEmpty(GetString(dict, "MfrCountry")) ? (object)null : GetString(dict, "MfrCountry");
            parameters[12].Value = String.IsNullOrEmpty(GetString(dict, "ValidRegister")) ? (object)null : GetString(dict, "ValidRegister");
            // The company id comes from li rather than from the dictionary. It is passed as a
            // string and converted to Int with the rest.
            parameters[11].Value = li.IdCompany.ToString();


            DataSet dataSet = new DataSet();
            CertificateOfOriginConfigBLL cc = new CertificateOfOriginConfigBLL(li);


            dataSet = cc.CertificateOfOriginLogReport(parameters);


            // The procedure must return at least one table; renaming the first one to DataSet1
            // gives the report a fixed data set name, whatever name the result came back with.
            dataSet.Tables[0].TableName = "DataSet1";

            return dataSet;
        }


        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            EntidadBLL entidadBLL = new EntidadBLL(li);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string nombreEmpresa = entidadBLL.Select(li.IdCompany).RazonSocial;

            CultureInfo CIOrigin, CIOriginUI;
            string strCulture = "en-US";
            CIOrigin = Thread.CurrentThread.CurrentCulture;
            CIOriginUI = Thread.CurrentThread.CurrentUICulture;
            li = LoginInfo.CurrentLoginInfo;
            //Aqui se saca el idioma de la Company
            SettingsBLL stbll = new SettingsBLL(li);
            Settings Settings = stbll.SelectCompany(li.IdCompany);
            // Same culture switch as in GetReportTitle, but here the cultures stay switched while
            // every label below is read.
            if (Settings != null)
            {
                strCulture = Settings.STTASCertificateOfOriginCulture;
                if (!strCulture.Equals("es-MX")) { strCulture = "en-US"; }
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(strCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCulture);
            }

            // Each value is a localized caption, stored under the report parameter name it is set
            // to, so the keys must stay exactly as written.
            parameters.Add("ReportTitle", Resources.SupplyTrack.CertificateOfOriginReportTitle);
            parameters.Add("FileName", Resources.SupplyTrack.FileName);
            parameters.Add("StartDate", Resources.SupplyTrack.StartDate);
            parameters.Add("EndDate", Resources.SupplyTrack.EndDate);
            parameters.Add("PartNumber", Resources.SupplyTrack.PartNum);
            parameters.Add("DUNSNumber", Resources.SupplyTrack.DUNSNumber);
            parameters.Add("NAFTACountry", Resources.SupplyTrack.NAFTACountry);
            parameters.Add("MfrCountry", Resources.SupplyTrack.MfrCountry);
            parameters.Add("CertOrigin", Resources.SupplyTrack.CertificateOfOrigin);
            parameters.Add("CertificationStatus", Resources.SupplyTrack.COStatus);
            parameters.Add("EffectiveDate", Resources.SupplyTrack.EffectiveDate);
            parameters.Add("TerminationDate", Resources.SupplyTrack.TerminationDateCO);
            parameters.Add("IsValid", Resources.SupplyTrack.ValidRegisters);
            parameters.Add("LogMessage", Resources.SupplyTrack.Log);
            parameters.Add("Yes", Resources.SupplyTrack.Yes);

            // Restoring the saved cultures undoes the switch; with no settings row the labels were
            // read in the request's own culture.
            Thread.CurrentThread.CurrentCulture = CIOrigin;
            Thread.CurrentThread.CurrentUICulture = CIOriginUI;

            return parameters;
        }

        #endregion
    }
}
