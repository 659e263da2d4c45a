/*
 * Serves the sales-by-period report page. It checks a permission on first load and reads a date
 * range from two text boxes. It runs the ST_ReporteVentasDesglose stored procedure for the
 * logged-in company, names its thirteen result tables, and builds localized caption parameters
 * plus the formatted dates. GetFieldValues stores the dates as DateTime under FechaInicial and
 * FechaFinal, and both static methods read those keys.
 */
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.WEB.Controls;
using System.Data.SqlTypes;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SupplyTrack.WEB.Reports
{
    public class ReporteVentasDesglose : ReportPage
    {
        static LoginInfo li;
        protected System.Resources.ResourceManager LocRM;
        protected SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected TextBox txtFromStatusDate;
        protected DrameTec.Calendar2.Calendar calFromStatusInvoice;
        protected AjaxControlToolkit.MaskedEditExtender meeFromStatusDate;
        protected AjaxControlToolkit.MaskedEditValidator mevFromStatusDate;
        protected TextBox txtToStatusDate;
        protected DrameTec.Calendar2.Calendar calStatusInvoice;
        protected AjaxControlToolkit.MaskedEditExtender meeToStatusDate;
        protected AjaxControlToolkit.MaskedEditValidator mevToStatusDate;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The permission check runs only on the first request, and it uses the login info kept
            // in session rather than the static field.
            li = LoginInfo.CurrentLoginInfo;
            if (!IsPostBack)
            {
                SecurityBLL SecBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!SecBLL.IsInRole("1588"))
                    Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        public static string GetReportTitle()
        {
            return "SalesReportByPeriod";
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/ReporteVentasDesglose.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            return new ReportFormat[] { ReportFormat.Excel, ReportFormat.Word, ReportFormat.Image, ReportFormat.PDF, ReportFormat.XML, ReportFormat.CSV };
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.PDF;
        }

        /// <summary>
        /// Builds three parameters and runs the stored procedure. The company always comes from the
        /// current login, so the IdCompany entry in fields is ignored.
        /// </summary>
        public static DataSet GenerateDataSource(Dictionary<string, object> fields)
        {
            List<SqlParameter> paramList = new List<SqlParameter>();

            int IdCompany = LoginInfo.CurrentLoginInfo.IdCompany;

            paramList.Add(new SqlParameter("@IdCompany", IdCompany));
            // The DateTime from GetFieldValues is turned into a string and parsed back using the
            // current culture. A missing key or an unparsable value throws.
            paramList.Add(new SqlParameter("@FechaInicial", Convert.ToDateTime(fields["FechaInicial"].ToString())));
            paramList.Add(new SqlParameter("@FechaFinal", Convert.ToDateTime(fields["FechaFinal"].ToString())));
           
            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReporteVentasDesglose", paramList.ToArray());

            // Each table at index i gets both TableName and Namespace "DataSet(i+1)", for example
            // index 12 becomes DataSet13. The result must therefore hold at least thirteen tables,
            // or indexing throws.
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

            return ds;
        }

      
        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
        {
            Dictionary<string, object> returnedParameters = new Dictionary<string, object>();

            DateTime dtStart = Convert.ToDateTime(fields["FechaInicial"]);
            // In a custom format "/" is the current culture's date separator, so the output
            // separator depends on the culture while the order stays month, day, year.
            string fecha1 = string.Format("{0:MM/dd/yyyy}", dtStart);

            DateTime dtEnd = Convert.ToDateTime(fields["FechaFinal"]);
            string fecha2 = string.Format("{0:MM/dd/yyyy}", dtEnd);


            // The "IdCompany" parameter carries the localized "Company" caption, not an id.
            returnedParameters.Add("IdCompany", Resources.SupplyTrack.Company);

            returnedParameters.Add("FechaInicial", fecha1);
            returnedParameters.Add("FechaFinal", fecha2);

            returnedParameters.Add("Value_Dollars", Resources.SupplyTrack.Value_Dollars);

            returnedParameters.Add("ComercialValue", Resources.SupplyTrack.ComercialValue);

            returnedParameters.Add("CurrencyConversion", Resources.SupplyTrack.CurrencyConversion);

            returnedParameters.Add("Invoice", Resources.SupplyTrack.Invoice);

            returnedParameters.Add("CurrencyType", Resources.SupplyTrack.CurrencyType);

            returnedParameters.Add("ExchangeRate", Resources.SupplyTrack.ExchangeRate);

            returnedParameters.Add("InvoiceDate", Resources.SupplyTrack.InvoiceDate);

            returnedParameters.Add("Destination", Resources.SupplyTrack.Destination);

            returnedParameters.Add("Customer", Resources.SupplyTrack.Customer);

            returnedParameters.Add("FolioCTM", Resources.SupplyTrack.Folio);

            returnedParameters.Add("Clave", Resources.SupplyTrack.Clave);

            // Some keys differ from their resources. DueDate gets the payment-date-entry caption,
            // and MaterialsTotal below gets the domestic-sales caption.
            returnedParameters.Add("DueDate", Resources.SupplyTrack.Fecha_Payment_Date_Entry);

            returnedParameters.Add("Date", Resources.SupplyTrack.Date);

            returnedParameters.Add("Client", Resources.SupplyTrack.Client);

            returnedParameters.Add("MaterialsTotal", Resources.SupplyTrack.DomesticSales);

            returnedParameters.Add("Export", Resources.SupplyTrack.Export);

            returnedParameters.Add("PresentationDate", Resources.SupplyTrack.PresentationDate);

            returnedParameters.Add("PedimentNumberOnly", Resources.SupplyTrack.PedimentNumberOnly);

            returnedParameters.Add("ClientCTM", Resources.SupplyTrack.ClientCTM);

            returnedParameters.Add("Expedition", Resources.SupplyTrack.Expedition);

            returnedParameters.Add("SalesReportByPeriod", Resources.SupplyTrack.SalesReportByPeriod);

            returnedParameters.Add("ToDate", Resources.SupplyTrack.ToDate);

            returnedParameters.Add("CTMDestiny", Resources.SupplyTrack.CTMDestiny);

            return returnedParameters;
        }

        /// <summary>
        /// Resets both date boxes and clears the report control's error message.
        /// </summary>
        public override void ClearFields()
        {
            txtFromStatusDate.Text = string.Empty;
            txtToStatusDate.Text = string.Empty;          
            AbstractReport1.ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Converts the box texts with the current culture. An empty or malformed box throws
        /// FormatException before the dictionary is built, and the format argument is not used.
        /// </summary>
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            return new Dictionary<string, object>
            {               
                {"IdCompany", ""},            
                {"FechaInicial", Convert.ToDateTime(txtFromStatusDate.Text)},
                {"FechaFinal", Convert.ToDateTime(txtToStatusDate.Text)}                 
            };
        }
    }
}
