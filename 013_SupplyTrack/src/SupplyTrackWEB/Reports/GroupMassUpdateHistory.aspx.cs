/*
 * Shows the material-group mass-update history report for users who hold either of two roles.
 * Page_Load checks the roles and stores the current login in the static li. GetFieldValues reads
 * the filter control and turns its dates into dd/MM/yyyy for cultures other than en-US. The static
 * GenerateDataSource and GenerateParameters build the query parameters and report labels from that
 * dictionary and from li. Those static methods therefore need Page_Load to have set li first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.Controls;
using SupplyTrack.BLL;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Reports
{
    public class GroupMassUpdateHistory : ReportPage
    {
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected SupplyTrack.WEB.UserControls.GroupMassUpdateHistoricFilter GroupMassUpdateHistoricFilter;

        /// <summary>
        /// Static, so its value is shared by every instance of the page and by the static report
        /// methods.
        /// </summary>
        private static LoginInfo li = null;
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Only calls the base implementation.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
            // The user must hold at least one of the two role codes; otherwise they are redirected
            // to the no-access page.
            if (!new SecurityBLL(li).IsInRole("1471") && !new SecurityBLL(li).IsInRole("1579"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        public override void ClearFields()
        {
            GroupMassUpdateHistoricFilter.ClearFields();
        }

        public override Dictionary<string, object> GetFieldValues(SupplyTrack.Tools.ReportFormat format)
        {
            Dictionary<string, object> arr = new Dictionary<string, object>();

            // Loads the filter's values; StartDate, EndDate and IdGroupMaterial are read only
            // after this call.
            GroupMassUpdateHistoricFilter.getValues();

            // For en-US the date strings are passed on unchanged; other cultures are checked
            // against the exact dd/MM/yyyy layout.
            if (li.Culture == "en-US")
            {
                arr.Add("StartDate", GroupMassUpdateHistoricFilter.StartDate);
                arr.Add("EndDate", GroupMassUpdateHistoricFilter.EndDate);
            }
            else
            {
                DateTime dt;

                // A parsed date is written back in the same layout; empty or otherwise laid-out
                // text, such as dashes instead of slashes, becomes an empty string.
                if (DateTime.TryParseExact(GroupMassUpdateHistoricFilter.StartDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) == true)
                {
                    arr.Add("StartDate", dt.ToString("dd/MM/yyyy"));
                }
                else
                {
                    arr.Add("StartDate", string.Empty);
                }

                if (DateTime.TryParseExact(GroupMassUpdateHistoricFilter.EndDate, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt) == true)
                {
                    arr.Add("EndDate", dt.ToString("dd/MM/yyyy"));
                }
                else
                {
                    arr.Add("EndDate", string.Empty);
                }                
            }
                     
            arr.Add("IdGroupMaterial", GroupMassUpdateHistoricFilter.IdGroupMaterial);

            return arr;
        }

        public static string GetReportTitle()
        {
            return "MassMaterialGroupUpdateHistory";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/GroupMassUpdateHistory.rdlc";
        }

        public static SupplyTrack.Tools.ReportFormat[] GetAvailableFormats()
        {
            return new SupplyTrack.Tools.ReportFormat[] 
                        {
							SupplyTrack.Tools.ReportFormat.PDF,
							SupplyTrack.Tools.ReportFormat.HTML,
							SupplyTrack.Tools.ReportFormat.Word, 
							SupplyTrack.Tools.ReportFormat.Excel, 
							SupplyTrack.Tools.ReportFormat.TIFF
                        };
        }

        public static SupplyTrack.Tools.ReportFormat GetDefaultFormat()
        {

            return SupplyTrack.Tools.ReportFormat.Excel;
        }

        /// <summary>
        /// Builds the four stored-query parameters from the dictionary made by GetFieldValues and
        /// returns the history data set.
        /// </summary>
        public static System.Data.DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            SqlParameter[] pams = new SqlParameter[4];

            pams[0] = new SqlParameter("@StartDate", SqlDbType.DateTime);
            pams[1] = new SqlParameter("@EndDate", SqlDbType.DateTime);
            pams[2] = new SqlParameter("@IdGroupMaterial", SqlDbType.Int);
            pams[3] = new SqlParameter("@Culture", SqlDbType.Text);

            // Empty date strings become null, so a missing date is sent without a value.
            pams[0].Value = string.IsNullOrEmpty(ReportPage.GetString(dict, "StartDate")) ? null : ReportPage.GetString(dict, "StartDate");
            pams[1].Value = string.IsNullOrEmpty(ReportPage.GetString(dict, "EndDate")) ? null : ReportPage.GetString(dict, "EndDate");
            pams[2].Value = ReportPage.GetInt32(dict, "IdGroupMaterial");
            // The culture comes from the static li, not from the dictionary.
            pams[3].Value = li.Culture;

            DataSet ds = new DataSet();
            MaterialGroupHistoricBLL mgHistoricBLL = new MaterialGroupHistoricBLL(li);
            ds = mgHistoricBLL.GetMaterialGroupHistory(pams);

            // Requires the result to have at least one table; the first one is renamed DataSet1.
            ds.Tables[0].TableName = "DataSet1";

            return ds;

        }

        /// <summary>
        /// Returns the report's column captions from the localized resources, plus the company logo
        /// URL.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            EntidadBLL eBLL = new EntidadBLL(li);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string companyName = eBLL.Select(li.IdCompany).RazonSocial;

            parameters.Add("ReportTitle", Resources.SupplyTrack.MassMaterialGroupUpdateHistory);
            parameters.Add("GroupName", Resources.SupplyTrack.GroupName);
            parameters.Add("InvoiceNumber", Resources.SupplyTrack.InvoiceNumber);
            parameters.Add("InvoiceItem", Resources.SupplyTrack.InvoiceItem);
            parameters.Add("MaterialNumber", Resources.SupplyTrack.MaterialNumber);
            parameters.Add("OldMaterialType", Resources.SupplyTrack.OldMaterialType);
            parameters.Add("NewMaterialType", Resources.SupplyTrack.NewMaterialType);
            parameters.Add("OldHTSCode", Resources.SupplyTrack.OldHTSCode);
            parameters.Add("NewHTSCode", Resources.SupplyTrack.NewHTSCode);
            parameters.Add("OldTUM", Resources.SupplyTrack.OldTUM);
            parameters.Add("NewTUM", Resources.SupplyTrack.NewTUM);
            parameters.Add("OldCountry", Resources.SupplyTrack.OldCountry);
            parameters.Add("NewCountry", Resources.SupplyTrack.NewCountry);
            parameters.Add("User", Resources.SupplyTrack.User);
            parameters.Add("ModifiedDate", Resources.SupplyTrack.ModifiedDate);
           

            parameters.Add("CompanyLogo", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
           
            return parameters;
        }
    }

}
