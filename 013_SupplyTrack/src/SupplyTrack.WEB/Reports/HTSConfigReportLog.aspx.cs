/*
 * Serves an HTS configuration log report built on ReportPage. Page_Load checks the user's role and
 * sends users without it to the no-access page. GetFieldValues copies the filter control's values
 * into a dictionary, and the static GenerateDataSource and GenerateParameters turn that dictionary
 * into the report's data set and its labels. The static members share the login info held in li.
 * GetReportTitle and GenerateParameters both switch the thread culture to the company's interface
 * culture, read resource strings and then restore the original culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WEB.Controls;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_HTSConfigReportLog : ReportPage
    {
        /// <summary>
        /// Shared by every static member below; Page_Load, and GenerateParameters partway through,
        /// reassign it from LoginInfo.CurrentLoginInfo.
        /// </summary>
        private static LoginInfo li = LoginInfo.CurrentLoginInfo;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            SecurityBLL securityObj = new SecurityBLL(li);

            // A user whose roles do not include 1594 is redirected, and Response.Redirect ends the
            // response here, so nothing else of the page runs for them.
            if (!securityObj.IsInRole("1594"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        public override void ClearFields()
        {
            FilterHCRL.ClearFields();
        }

        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            // Called before any filter property is read; the values are then stored under the same
            // keys that GenerateDataSource looks up.
            FilterHCRL.getValues();

            dict.Add("FileName", FilterHCRL.FileName);
            dict.Add("PartNumber", FilterHCRL.PartNumber);
            dict.Add("StartDate", FilterHCRL.StartDate);
            dict.Add("EndDate", FilterHCRL.EndDate);
            dict.Add("PartDescSpanish", FilterHCRL.PartDescSpanish);
            dict.Add("PartDescEnglish", FilterHCRL.PartDescEnglish);
            dict.Add("UM", FilterHCRL.UM);
            dict.Add("USHTSCode", FilterHCRL.USHTSCode);
            dict.Add("ImpMexHTSCode", FilterHCRL.ImpMexHTSCode);
            dict.Add("ExpMexHTSCode", FilterHCRL.ExpMexHTSCode);
            dict.Add("CanHTSCode", FilterHCRL.CanHTSCode);
            dict.Add("ValidRegister", FilterHCRL.ValidRegister);

            return dict;
        }

        public static string GetReportTitle()
        {
            string reportTitle = Resources.SupplyTrack.HTSConfigurationReportTitle;
            CultureInfo originalCulture, originalCultureUI;
            // Fallback for when no company settings exist; in that case the title already read
            // under the current UI culture is returned.
            String defaultUICulture = "en-US";
            originalCulture = Thread.CurrentThread.CurrentCulture;
            originalCultureUI = Thread.CurrentThread.CurrentUICulture;

            SettingsBLL stblo = new SettingsBLL(li);
            Settings stg = stblo.SelectCompany(li.IdCompany);
            if (stg != null)
            {
                defaultUICulture = stg.STTASMasterInterfaceCulture;
                // Only es-MX is kept, and any other setting, such as fr-FR, falls back to en-US,
                // so the title comes in one of two languages.
                if (!defaultUICulture.Equals("es-MX"))
                {
                    defaultUICulture = "en-US";
                }
                // The generated resource class looks strings up by the current UI culture, so the
                // title is read again while the company culture is active, and the thread's own
                // cultures are put back right after.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(defaultUICulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultUICulture);
                reportTitle = Resources.SupplyTrack.HTSConfigurationReportTitle;
                Thread.CurrentThread.CurrentCulture = originalCulture;
                Thread.CurrentThread.CurrentUICulture = originalCultureUI;
            }
            return reportTitle;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/HTSConfigReportLog.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            // Screen is not offered here, so output is always a file format, with PDF as the
            // default.
            ReportFormat[] formats = new ReportFormat[]
		    {             
		        ReportFormat.Image,
                ReportFormat.Excel,
		        ReportFormat.Word,
                ReportFormat.PDF,
                ReportFormat.XML
            };

            return formats;
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            // The thirteen parameters are bound by name, not by position; each filter key maps to
            // one parameter, and @IdCompany comes from the login, not from the dictionary.
            SqlParameter[] liParameters = new SqlParameter[13];
            liParameters[0] = new SqlParameter("@FileName", SqlDbType.VarChar);
            liParameters[1] = new SqlParameter("@PartNumber", SqlDbType.VarChar);
            liParameters[2] = new SqlParameter("@StartDate", SqlDbType.DateTime);
            liParameters[3] = new SqlParameter("@EndDate", SqlDbType.DateTime);
            liParameters[4] = new SqlParameter("@PartDescSpanish", SqlDbType.VarChar);
            liParameters[5] = new SqlParameter("@PartDescEnglish", SqlDbType.VarChar);
            liParameters[6] = new SqlParameter("@UM", SqlDbType.VarChar);
            liParameters[7] = new SqlParameter("@USHTSCode", SqlDbType.VarChar);
            liParameters[8] = new SqlParameter("@ImpMexHTSCode", SqlDbType.VarChar);
            liParameters[9] = new SqlParameter("@ExpMexHTSCode", SqlDbType.VarChar);
            liParameters[10] = new SqlParameter("@CanHTSCode", SqlDbType.VarChar);
            liParameters[11] = new SqlParameter("@ValidRegister", SqlDbType.Bit);
            liParameters[12] = new SqlParameter("@IdCompany", SqlDbType.Int);

            // Every filter follows the same rule: empty text becomes null instead of an empty
            // string, so a blank part number is sent as null rather than as ''.
            liParameters[0].Value = string.IsNullOrEmpty(GetString(dict, "FileName")) ? null : GetString(dict, "FileName");
            liParameters[1].Value = string.IsNullOrEmpty(GetString(dict, "PartNumber")) ? null : GetString(dict, "PartNumber");
            liParameters[2].Value = string.IsNullOrEmpty(GetString(dict, "StartDate")) ? null : GetString(dict, "StartDate");
            liParameters[3].Value = string.IsNullOrEmpty(GetString(dict, "EndDate")) ? null : GetString(dict, "EndDate");
            liParameters[4].Value = string.IsNullOrEmpty(GetString(dict, "PartDescSpanish")) ? null : GetString(dict, "PartDescSpanish");
            liParameters[5].Value = string.IsNullOrEmpty(GetString(dict, "PartDescEnglish")) ? null : GetString(dict, "PartDescEnglish");
            liParameters[6].Value = string.IsNullOrEmpty(GetString(dict, "UM")) ? null : GetString(dict, "UM");
            liParameters[7].Value = string.IsNullOrEmpty(GetString(dict, "USHTSCode")) ? null : GetString(dict, "USHTSCode");
            liParameters[8].Value = string.IsNullOrEmpty(GetString(dict, "ImpMexHTSCode")) ? null : GetString(dict, "ImpMexHTSCode");
            liParameters[9].Value = string.IsNullOrEmpty(GetString(dict, "ExpMexHTSCode")) ? null : GetString(dict, "ExpMexHTSCode");
            liParameters[10].Value = string.IsNullOrEmpty(GetString(dict, "CanHTSCode")) ? null : GetString(dict, "CanHTSCode");
            liParameters[11].Value = string.IsNullOrEmpty(GetString(dict, "ValidRegister")) ? null : GetString(dict, "ValidRegister");
            // The company id is set as text into an Int parameter, so it relies on conversion when
            // the command runs.
            liParameters[12].Value = li.IdCompany.ToString();
            
            DataSet ds = new DataSet();
            MaterialHTSConfigBLL blo = new MaterialHTSConfigBLL(li);

            ds = blo.GenerateReportMaterialHTSConfig(liParameters);
            // The first returned table is renamed to the fixed name DataSet1, whatever the
            // procedure called it; a result with no tables makes this line throw.
            ds.Tables[0].TableName = "DataSet1";
            return ds;
        }

        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            EntidadBLL blo = new EntidadBLL(li);
            Dictionary<string, object> dict2pass = new Dictionary<string, object>();
            string companyName = blo.Select(li.IdCompany).RazonSocial;
            CultureInfo originalCulture, originalCultureUI;
            String defaultUICulture = "en-US";
            originalCulture = Thread.CurrentThread.CurrentCulture;
            originalCultureUI = Thread.CurrentThread.CurrentUICulture;
            li = LoginInfo.CurrentLoginInfo;
            SettingsBLL stblo = new SettingsBLL(li);
            Settings stg = stblo.SelectCompany(li.IdCompany);
            // When no settings are found, the labels are read in whatever culture the request
            // already has.
            if (stg != null)
            {
                defaultUICulture = stg.STTASMasterInterfaceCulture;
                if (!defaultUICulture.Equals("es-MX"))
                {
                    defaultUICulture = "en-US";
                }
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(defaultUICulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(defaultUICulture);
            }

            // Each entry maps a label name to a localized string; some keys differ from the filter
            // keys in GetFieldValues, for example PartNum versus PartNumber and CanHTS versus
            // CanHTSCode.
            dict2pass.Add("ReportTitle", Resources.SupplyTrack.HTSConfigurationReportTitle);
            dict2pass.Add("CompanyLogo", clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            dict2pass.Add("FileName", Resources.SupplyTrack.FileName);
            dict2pass.Add("StartDate", Resources.SupplyTrack.StartDate);
            dict2pass.Add("EndDate", Resources.SupplyTrack.EndDate);
            dict2pass.Add("PartNum", Resources.SupplyTrack.PartNum);
            dict2pass.Add("PartDescSpanish", Resources.SupplyTrack.PartDescriptionSpa);
            dict2pass.Add("PartDescEnglish", Resources.SupplyTrack.PartDescriptionEng);
            dict2pass.Add("UM", Resources.SupplyTrack.UnitOfMeasure);
            dict2pass.Add("USHTSCode", Resources.SupplyTrack.USHTSCode);
            dict2pass.Add("CanHTS", Resources.SupplyTrack.CanHTSCode);
            dict2pass.Add("HTSMexImp", Resources.SupplyTrack.MXHTSCodeImp);
            dict2pass.Add("HTSMexExp", Resources.SupplyTrack.MXHTSCodeExp);
            dict2pass.Add("ValidRegister", Resources.SupplyTrack.ValidRegisters);
            dict2pass.Add("LogMessage", Resources.SupplyTrack.Log);
            dict2pass.Add("Yes", Resources.SupplyTrack.Yes);

            // Restored before returning so that later code on this request thread keeps its own
            // culture.
            Thread.CurrentThread.CurrentCulture = originalCulture;
            Thread.CurrentThread.CurrentUICulture = originalCultureUI;
            return dict2pass;
        }
    }
}
