/*
 * Drives a cross-dock report page whose filters come from a WMSCrossDockFilter user control and
 * whose rows come from ReasonBLL.GenerateWMSCrossDockReport. GetFieldValues copies the filter
 * values into a dictionary and normalises the four date filters when the culture is not "en-US".
 * GenerateDataSource reads that dictionary back by key into 22 positional SQL parameters, turning
 * empty text into null, and renames the first result table to "DataSet1". GenerateParameters
 * supplies the localized captions and the company logo URL. The small static getters return the
 * title resource key, the RDLC path, the offered formats and Excel as the default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Globalization;

namespace SupplyTrack.WEB.Reports
{
    public class WMSCrossDockReport : SupplyTrack.Controls.ReportPage
    {
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected UserControls.WMSCrossDockFilter WMSCDFilter;
        static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            // Access needs role "1471" or role "1574". A user with neither is redirected to the
            // no-access form, which ends the response.
            if (!new SecurityBLL(li).IsInRole("1471") && !new SecurityBLL(li).IsInRole("1574"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

        }

        /// <summary>
        /// Clearing is delegated entirely to the filter control.
        /// </summary>
        public override void ClearFields()
        {
            WMSCDFilter.ClearFields();            
        }

        public override Dictionary<String, object> GetFieldValues(ReportFormat format)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            Dictionary<String, object> dict = new Dictionary<String, object>();
            // Called before any filter property is read below, so the dictionary reflects whatever
            // state this call leaves in the control.
            WMSCDFilter.getValues();
            #region
            // For "en-US", the four dates pass through as the filter gives them. For any other
            // culture, each must parse exactly as dd/MM/yyyy under the invariant culture and is
            // written back in the same pattern; otherwise "" is stored. A one-digit day or month,
            // or a yyyy-MM-dd value, therefore becomes "". Each branch adds every date key exactly
            // once, so Dictionary.Add never meets a duplicate.
            if (li.Culture == "en-US")
            {
                dict.Add("StartDate", WMSCDFilter.StartDate);
                dict.Add("EndDate", WMSCDFilter.EndDate);
                dict.Add("DispatchDate", WMSCDFilter.DispatchDate);
                dict.Add("InvoiceDate", WMSCDFilter.InvoiceDate);
            }
            else
            {
                DateTime pformatDate;
                // DateTimeStyles.None also rejects leading or trailing spaces, so a padded value
                // falls to the empty-string branch.
                if (DateTime.TryParseExact(WMSCDFilter.StartDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out pformatDate))
                {
                    dict.Add("StartDate", pformatDate.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("StartDate", "");
                }

                DateTime pformatDateTwo;
                if (DateTime.TryParseExact(WMSCDFilter.EndDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out pformatDateTwo))
                {
                    dict.Add("EndDate", pformatDateTwo.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("EndDate", "");
                }

                DateTime pformatDateThree;
                if (DateTime.TryParseExact(WMSCDFilter.DispatchDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out pformatDateThree))
                {
                    dict.Add("DispatchDate", pformatDateThree.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("DispatchDate", "");
                }

                DateTime pformatDateFour;
                if (DateTime.TryParseExact(WMSCDFilter.InvoiceDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out pformatDateFour))
                {
                    dict.Add("InvoiceDate", pformatDateFour.ToString("dd/MM/yyyy"));
                }
                else
                {
                    dict.Add("InvoiceDate", "");
                }
            }
            #endregion
            // GenerateDataSource reads these entries back by these exact key names, so a key
            // renamed here must be renamed there too.
            dict.Add("IdOrdenCompra", WMSCDFilter.IdOrdenCompra);
            dict.Add("IdRelease", WMSCDFilter.IdRelease);
            dict.Add("IdInvoice", WMSCDFilter.IdInvoice);
            dict.Add("IdPart", WMSCDFilter.IdPart);
            dict.Add("IdTransportD", WMSCDFilter.IdTransportD);
            dict.Add("IdReception", WMSCDFilter.IdReception);
            dict.Add("Serie", WMSCDFilter.Serie);
            dict.Add("IdInvoiceTemp", WMSCDFilter.IdInvoiceTemp);
            dict.Add("Status", WMSCDFilter.Status);
            dict.Add("Vehicle", WMSCDFilter.Vehicle);
            dict.Add("IdSupplier", WMSCDFilter.IdSupplier);
            dict.Add("CDNumber", WMSCDFilter.CDNumber);
            dict.Add("Custom", WMSCDFilter.Custom);
            dict.Add("Patent", WMSCDFilter.Patent);
            dict.Add("Code", WMSCDFilter.Code);
            dict.Add("GALDARIONumber", WMSCDFilter.GALDARIONumber);
            return dict;
        }

        public static string GetReportTitle()
        {
            // Returns the resource key name, not localized text. It matches the resource
            // GenerateParameters uses for "ReportTitle".
            return "WMSCrossDockTitle";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/WMSCrossDockReport.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[]{
                ReportFormat.Pdf,
                default(ReportFormat),
                ReportFormat.Word,
                ReportFormat.Excel,
                ReportFormat.ExcelTabular
            };
        }

        public static ReportFormat GetDefaultFormat()
        {
            // Excel is also one of the entries offered by GetAvailableFormats.
            return ReportFormat.Excel;
        }

        /// <summary>
        /// Static, so it takes the company and culture from LoginInfo.CurrentLoginInfo rather than
        /// from dict. Every other filter comes from the dictionary built by GetFieldValues.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<String, object> dict)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            // Values are assigned below by array index, not by name. Inserting or moving a
            // parameter here means shifting every later index in the assignments.
            SqlParameter[] param = 
            {
                new SqlParameter("@IdCompany", SqlDbType.Int),
                new SqlParameter("@IdOrdenCompra", SqlDbType.Int),
                new SqlParameter("@IdRelease", SqlDbType.Int),
                new SqlParameter("@IdInvoice", SqlDbType.Int),
                new SqlParameter("@IdPart", SqlDbType.Int),
                new SqlParameter("@IdTransportD", SqlDbType.Int),
                new SqlParameter("@IdReception", SqlDbType.Int),
                new SqlParameter("@Serie", SqlDbType.VarChar),
                new SqlParameter("@InvoiceDate", SqlDbType.DateTime),
                new SqlParameter("@StartDate", SqlDbType.DateTime),
                new SqlParameter("@EndDate", SqlDbType.DateTime),
                new SqlParameter("@IdInvoiceTemp", SqlDbType.Int),
                new SqlParameter("@Status", SqlDbType.VarChar),
                new SqlParameter("@Vehicle", SqlDbType.VarChar),
                new SqlParameter("@IdSupplier", SqlDbType.Int),
                new SqlParameter("@CDNumber", SqlDbType.VarChar),
                new SqlParameter("@Custom", SqlDbType.VarChar),
                new SqlParameter("@Patent", SqlDbType.VarChar),
                new SqlParameter("@Code", SqlDbType.VarChar),
                new SqlParameter("@GALDARIONumber", SqlDbType.VarChar),
                new SqlParameter("@DispatchDate", SqlDbType.DateTime),
                new SqlParameter("@Culture", SqlDbType.VarChar)
            };

            param[0].Value = li.IdCompany;
            param[1].Value = GetInt32(dict, "IdOrdenCompra");
            param[2].Value = GetInt32(dict, "IdRelease");
            param[3].Value = GetInt32(dict, "IdInvoice");
            param[4].Value = GetInt32(dict, "IdPart");
            param[5].Value = GetInt32(dict, "IdTransportD");
            param[6].Value = GetInt32(dict, "IdReception");
            // Empty text filters are sent as null rather than "". The three date parameters are
            // typed DateTime but receive the string from dict, or null.
            param[7].Value = string.IsNullOrEmpty(GetString(dict, "Serie"))?null:GetString(dict, "Serie");
            param[8].Value = string.IsNullOrEmpty(GetString(dict, "InvoiceDate")) ? null : GetString(dict, "InvoiceDate");
            param[9].Value = string.IsNullOrEmpty(GetString(dict, "StartDate")) ? null : GetString(dict, "StartDate");
            param[10].Value = string.IsNullOrEmpty(GetString(dict, "EndDate")) ? null : GetString(dict, "EndDate");
            param[11].Value = GetInt32(dict, "IdInvoiceTemp");
            // Status is also sent as null when it is "All". Choosing "All" therefore behaves the
            // same as leaving the status empty.
            param[12].Value = string.IsNullOrEmpty(GetString(dict, "Status")) || GetString(dict, "Status") == "All" ? null : GetString(dict, "Status");
            param[13].Value = string.IsNullOrEmpty(GetString(dict, "Vehicle")) ? null : GetString(dict, "Vehicle");
            param[14].Value = GetInt32(dict, "IdSupplier");
            param[15].Value = string.IsNullOrEmpty(GetString(dict, "CDNumber")) ? null : GetString(dict, "CDNumber");
            param[16].Value = string.IsNullOrEmpty(GetString(dict, "Custom")) ? null : GetString(dict, "Custom");
            param[17].Value = string.IsNullOrEmpty(GetString(dict, "Patent")) ? null : GetString(dict, "Patent");
            param[18].Value = string.IsNullOrEmpty(GetString(dict, "Code")) ? null : GetString(dict, "Code");
            param[19].Value = string.IsNullOrEmpty(GetString(dict, "GALDARIONumber")) ? null : GetString(dict, "GALDARIONumber");
            param[20].Value = string.IsNullOrEmpty(GetString(dict, "DispatchDate")) ? null : GetString(dict, "DispatchDate");
            // The culture travels to the data call as a parameter, in addition to living in the
            // login passed to ReasonBLL.
            param[21].Value = li.Culture;

            DataSet ds = new DataSet();
            ReasonBLL bll = new ReasonBLL(li);
            ds = bll.GenerateWMSCrossDockReport(param);            
            // Only the first returned table is given the fixed name "DataSet1". Indexing Tables[0]
            // requires the call to return at least one table.
            ds.Tables[0].TableName = "DataSet1";            
            return ds;
        }

        /// <summary>
        /// Each value is read from the generated resource class, so it follows the current UI
        /// culture. The two package captions share one resource and are told apart only by the "
        /// (QR)" and " (QS)" suffixes.
        /// </summary>
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {            
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            EntidadBLL bll = new EntidadBLL(li);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            
            // Reading RazonSocial requires Select to return a record for the login's company.
            string razonSocial = bll.Select(li.IdCompany).RazonSocial;

            parameters.Add("ReportTitle", Resources.SupplyTrack.WMSCrossDockTitle);
            parameters.Add("ReceptionNumber", Resources.SupplyTrack.ReceptionNumber);
            parameters.Add("Location", Resources.SupplyTrack.Location);
            parameters.Add("ReceptionDate", Resources.SupplyTrack.ReceptionDate);
            parameters.Add("Received", Resources.SupplyTrack.ReceivedBy);
            parameters.Add("TransportDocument", Resources.SupplyTrack.TransportDocument);
            parameters.Add("QuantityReceived", Resources.SupplyTrack.ReceivedQuantity);
            parameters.Add("Packages", Resources.SupplyTrack.Packages + " (QR)");
            parameters.Add("Supplier", Resources.SupplyTrack.Supplier);
            parameters.Add("Order", Resources.SupplyTrack.Order);
            parameters.Add("Release", Resources.SupplyTrack.Release);
            parameters.Add("CrossDockNumber", Resources.SupplyTrack.CrossDockNumber);
            parameters.Add("Invoice", Resources.SupplyTrack.Invoice);
            parameters.Add("PartNumber", Resources.SupplyTrack.NumberPart);
            parameters.Add("DescriptionMaterial", Resources.SupplyTrack.MaterialDescription);
            parameters.Add("CUM", Resources.SupplyTrack.CUM);
            parameters.Add("QuantityShipped", Resources.SupplyTrack.QuantityShipped);
            parameters.Add("Difference", Resources.SupplyTrack.Difference);
            parameters.Add("Status", Resources.SupplyTrack.Status);
            parameters.Add("Vehicle", Resources.SupplyTrack.Vehicle);
            parameters.Add("Custom", Resources.SupplyTrack.CustomNumber);
            parameters.Add("Patent", Resources.SupplyTrack.Patent);
            parameters.Add("ClavePedimento", Resources.SupplyTrack.CustomCleareceFormCode);
            parameters.Add("Pedimento", Resources.SupplyTrack.ImportExportFormNumber);
            parameters.Add("DispatchDate", Resources.SupplyTrack.DispatchDate);
            parameters.Add("PackagesQS", Resources.SupplyTrack.Packages + " (QS)");
            // The logo URL is resolved on each call through GetCurrentCompanyLogoURL.
            parameters.Add("CompanyLogo", MELTEMEX.SupplyTrack.Clases.clsImpresionDocumentos.GetCurrentCompanyLogoURL());
            return parameters;
        }

    }
}
