/*
 * Report page for transfer proofs in a date range. GetFieldValues puts the two date texts into a
 * dictionary under "StartDate" and "EndDate". The static GenerateDataSource and GenerateParameters
 * read those keys to run ST_Constancias_De_Transferencia_Report for the user's company and to
 * build the captions. Both feed the RDLC template at GetReportVirtualPath, which can be exported
 * in six formats, with PDF as the default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using SupplyTrack.Controls;

namespace SupplyTrack.WEB.Reports
{
    public class TransferProofReport : ReportPage
    {
        protected SupplyTrack.WEB.Controls.AlternativeAbstractReport AbstractReport1;
        protected TextBox txtInitDate;
        protected DrameTec.Calendar2.Calendar cldInitDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInvoiceInitDate;
        protected AjaxControlToolkit.MaskedEditValidator mskValidatorInvoiceDateFrom;
        protected RequiredFieldValidator reqTxtInitDate;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar cldEndDate;
        protected AjaxControlToolkit.MaskedEditExtender mskEndDate;
        protected AjaxControlToolkit.MaskedEditValidator mskValidatorEndDate;
        protected RequiredFieldValidator reqTxtEndDate;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The format argument is not used. The dates are passed as the raw text of the boxes, and
        /// their keys must match the ones read by GenerateDataSource and GenerateParameters.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format) {
            return new Dictionary<string, object>()
            {
                { "StartDate", txtInitDate.Text},
                {"EndDate", txtEndDate.Text}
            };
        }

        public override void ClearFields() { }

        /// <summary>
        /// Static members marked new hide ReportPage's static members of the same name, so which
        /// one runs depends on the type named at the call site.
        /// </summary>
        public static new string GetReportTitle()
        {
            return Resources.SupplyTrack.TransferProof;
        }

        public static new string GetReportVirtualPath()
        {
            return "~/WEB/Reports/TransferProofReport.rdlc";
        }

        public static new ReportFormat[] GetAvailableFormats()
        { return new ReportFormat[] { ReportFormat.Word, ReportFormat.Html, ReportFormat.Excel, ReportFormat.Pdf, ReportFormat.Image, ReportFormat.Csv }; }

        public static new ReportFormat GetDefaultFormat()
        { return ReportFormat.Pdf; }

        public static new DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            PrepedimentoDescargoBLL lPrepedimentoBLL = new PrepedimentoDescargoBLL(objLoginInfo);

            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[1] = new SqlParameter("@FechaInicial", SqlDbType.DateTime);
            parameters[2] = new SqlParameter("@FechaFinal", SqlDbType.DateTime);

            // The company always comes from the session's login info and not from the dictionary.
            parameters[0].Value = objLoginInfo.IdCompany;
            // A missing or empty date is assigned null instead of an empty string that could not
            // be read as a DateTime.
            parameters[1].Value = string.IsNullOrEmpty(ReportPage.GetString(dict, "StartDate")) ? null : ReportPage.GetString(dict, "StartDate");
            parameters[2].Value = string.IsNullOrEmpty(ReportPage.GetString(dict, "EndDate")) ? null : ReportPage.GetString(dict, "EndDate");            

            DataSet lReport = new DataSet();
            // The stored procedure is expected to return at least two result sets. They are
            // renamed DataSet1 and DataSet2, in that order, for the template to bind by name.
            lReport = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_Constancias_De_Transferencia_Report", parameters);
             
            lReport.Tables[0].TableName = "DataSet1"; //DATOS
            lReport.Tables[1].TableName = "DataSet2"; //ClavesClineteRelacionado            

            return lReport;
        }

        public static new Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            LoginInfo objLoginInfo = LoginInfo.CurrentLoginInfo;
            EntidadBLL lEntidadBLL = new EntidadBLL(objLoginInfo);
            // The company's entity record supplies the header line built below.
            Entidad objCompanyData = lEntidadBLL.Select(objLoginInfo.IdCompany);

            return new Dictionary<string, object>()
                {
                {"ReportTitle", Resources.SupplyTrack.TransferProofReport},
                {"CompanyResource", Resources.SupplyTrack.Company},
                {"CompanyName", objCompanyData.NumeroEntidad + " / " + objCompanyData.RazonSocial},
                {"Folio", Resources.SupplyTrack.Folio},
                {"ClaveCliente", Resources.SupplyTrack.Number},
                {"NombreCliente", Resources.SupplyTrack.Name},                
                {"Fecha", Resources.SupplyTrack.Date},
                {"Periodo", Resources.SupplyTrack.Period},
                {"Tipo", Resources.SupplyTrack.Type},                                       
                {"Modelo", Resources.SupplyTrack.Model},
                {"Destino", Resources.SupplyTrack.Destination},            
                {"CantidadModelo", Resources.SupplyTrack.Quantity},
                {"CantidadPendiente", Resources.SupplyTrack.PendingQuantity},
                {"NumeroFactura", Resources.SupplyTrack.InvoiceNumber},
                {"ClaveClienteRelacionado", Resources.SupplyTrack.Number},
                {"FechaFactura", Resources.SupplyTrack.InvoiceDate},
                {"CantidadTomada", Resources.SupplyTrack.Quantity},
                {"DateResource", Resources.SupplyTrack.Date},
                {"TransferProofWithInvoicesResource", Resources.SupplyTrack.TransferProofWithInvoices},
                {"TransferProofWithoutInvoicesResource", Resources.SupplyTrack.TransferProofWithoutInvoices},
                {"DateValue",  ReportPage.GetString(dict, "StartDate")},
                {"ToResource",  Resources.SupplyTrack.To},
                {"ToDateValue",  ReportPage.GetString(dict, "EndDate")}
                };
        }       
    }
}
