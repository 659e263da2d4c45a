/*
 * Serves the report of operations without BOM. Page_Load checks role 1601, and GetFieldValues
 * gathers the operation type, date range and BOM choice from the filter and the radio list. The
 * static GenerateDataSource then runs the stored procedure GT_OperacionesSinBOM directly through
 * DataSetHelper. The static fields li and tipoOperacion carry the login and the chosen operation
 * type from the page to the static methods. GetFieldValues therefore has to run before
 * GenerateParameters, or the labels follow the previous or default operation type.
 */
namespace SupplyTrack.WEB.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Generic = SupplyTrack.Objects.Generic;
    using SupplyTrack.Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Controls;
    using SupplyTrack.WEB.UserControls;
    using SupplyTrack.Tools;
    using Excel = Microsoft.Office.Interop.Excel;
    
    public class OperacionesSinBOM : ReportPage
    {
        protected WEB.Controls.AlternativeAbstractReport AbstractReport1;

        #region Private Properties

        /// <summary>
        /// Holds "1" until a GetFieldValues call stores the filter's operation type, and keeps the
        /// last stored value after that.
        /// </summary>
        private static string tipoOperacion = "1";

        #endregion

        #region Protected Properties

        /// <summary>
        /// Assigned on each Page_Load and read by the static methods for the company id and the BLL
        /// login.
        /// </summary>
        private static SupplyTrack.Objects.LoginInfo li;
        protected ValoresTipoOperacionFilter vtpFilter;
        protected System.Web.UI.WebControls.RadioButtonList rblBOM;

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.SecurityBLL security = new SupplyTrack.BLL.SecurityBLL(li);
            // Users without permission 1601 are redirected, and the one-argument Redirect ends the
            // response there.
            if (!security.IsInRole("1601"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }
        }

        public override void ClearFields()
        {
            this.vtpFilter.ClearFields();
        }
        #endregion

        #region Report Events
        public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            vtpFilter.getValues();
            // GenerateParameters takes the operation type from this field and not from its
            // dictionary, so it is saved here.
            tipoOperacion = vtpFilter.OperationType;
            // True only when the requested format is ReportFormat.Screen.
            dict.Add("Screen", (format == ReportFormat.Screen) ? true : false);
            dict.Add("OperationType", vtpFilter.OperationType);

            // For en-US logins the dates pass through as typed. For any other culture, each date
            // is parsed with the thread's culture and written back with ToString(). Text that does
            // not parse, such as "abc", becomes an empty string, which GenerateDataSource turns
            // into null.
            if (li.Culture == "en-US")
            {
                dict.Add("StartDate", vtpFilter.StartDate);
                dict.Add("EndDate", vtpFilter.EndDate);
            }
            else
            {
                DateTime fechaInicio;
                if (DateTime.TryParse(vtpFilter.StartDate, out fechaInicio))
                {
                    dict.Add("StartDate", fechaInicio.ToString());
                }
                else
                {
                    dict.Add("StartDate", "");
                }

                DateTime fechaFinal;
                if (DateTime.TryParse(vtpFilter.EndDate, out fechaFinal))
                {
                    dict.Add("EndDate", fechaFinal.ToString());
                }
                else
                {
                    dict.Add("EndDate", "");
                }
            }

            // The selected value must be an integer string, since GenerateDataSource converts it
            // with Convert.ToInt32 for the bit parameter @ActualBOM; "1" becomes 1.
            dict.Add("BOM", rblBOM.SelectedValue);

            // Stores the key ValoresTipoOperacion in session under idReporte for any code that
            // reads that entry.
            Context.Session.Add("idReporte", "ValoresTipoOperacion");

            return dict;
        }


        public static string GetReportTitle()
        {
            return Resources.SupplyTrack.OpSinBOM;
        }

        public static string GetReportVirtualPath()
        {
            return "~/WEB/Reports/OperacionesSinBOM.rdlc";
        }

        public static ReportFormat[] GetAvailableFormats()
        {
            ReportFormat[] returnValues = new ReportFormat[6];
            returnValues[0] = ReportFormat.Html32;
            returnValues[2] = ReportFormat.Excel;
            returnValues[3] = ReportFormat.Pdf;
            returnValues[4] = ReportFormat.Table;
            returnValues[5] = ReportFormat.Screen;
            return returnValues;
        }

        public static ReportFormat GetDefaultFormat()
        {
            return ReportFormat.Pdf;
        }

        public static DataSet GenerateDataSource(Dictionary<string, object> dict)
        {
            PrepedimentoDescargoBLL prepBLL = new PrepedimentoDescargoBLL(li);
            SqlParameter[] parameters = new SqlParameter[5];

            parameters[0] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[1] = new SqlParameter("@FechaInicial", SqlDbType.DateTime);
            parameters[2] = new SqlParameter("@FechaFinal", SqlDbType.DateTime);
            parameters[3] = new SqlParameter("@Operation", SqlDbType.VarChar);
            parameters[4] = new SqlParameter("@ActualBOM", SqlDbType.Bit);

            parameters[0].Value = li.IdCompany;
            // Empty dates become null, while the company id always comes from li.
            parameters[1].Value = String.IsNullOrEmpty(GetString(dict, "StartDate")) ? (object)null : GetString(dict, "StartDate");
            parameters[2].Value = String.IsNullOrEmpty(GetString(dict, "EndDate")) ? (object)null : GetString(dict, "EndDate");
            // The operation type is passed as it is, even when empty; unlike the dates it is not
            // turned into null.
            parameters[3].Value = GetString(dict, "OperationType");
            parameters[4].Value = Convert.ToInt32(GetString(dict, "BOM"));
            
            DataSet dataSet = new DataSet();

            // Runs the procedure with the configured connection string and no BLL class in
            // between. The first result table must exist before it is renamed to DataSet1.
            dataSet = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_OperacionesSinBOM", parameters);
            dataSet.Tables[0].TableName = "DataSet1";
            return dataSet;
        }


        public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> dict)
        {
            EntidadBLL entidadBLL = new EntidadBLL(li);
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("OpSinBOM", Resources.SupplyTrack.OpSinBOM);
            // Each tipoOperacion check swaps one label. A value of "1" gives NumImpoSinCon,
            // PurchaseInvoice, Supplier and PartNumber; any other value gives NumExpoSinCon,
            // SalesInvoice, Costumer and Model.
            parameters.Add("NumImpoExpoSinCon", tipoOperacion == "1" ? Resources.SupplyTrack.NumImpoSinCon : Resources.SupplyTrack.NumExpoSinCon);
            parameters.Add("Company", Resources.SupplyTrack.Company);
            parameters.Add("Patent", Resources.SupplyTrack.Patent);
            parameters.Add("VideoPedimento", Resources.SupplyTrack.VideoPedimento);
            parameters.Add("Customs", Resources.SupplyTrack.Customs);
            parameters.Add("Section", Resources.SupplyTrack.Section);
            parameters.Add("Code", Resources.SupplyTrack.Code);
            parameters.Add("PaymentDate", Resources.SupplyTrack.PaymentDate);
            parameters.Add("PresentationDate", Resources.SupplyTrack.PresentationDate);
            parameters.Add("FacturaCompraVenta", tipoOperacion == "1" ? Resources.SupplyTrack.PurchaseInvoice : Resources.SupplyTrack.SalesInvoice);
            parameters.Add("ProveedorCliente", tipoOperacion == "1" ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Costumer);
            parameters.Add("InvoiceDate", Resources.SupplyTrack.InvoiceDate);
            parameters.Add("PartNumberModel", tipoOperacion == "1" ? Resources.SupplyTrack.PartNumber : Resources.SupplyTrack.Model);
            parameters.Add("MaterialType", Resources.SupplyTrack.MaterialType);
            parameters.Add("FraccionArancelaria", Resources.SupplyTrack.FraccionArancelaria);
            parameters.Add("PMUQuantity", Resources.SupplyTrack.PMUQuantity);
            parameters.Add("PMU", Resources.SupplyTrack.PMU);
            parameters.Add("QuantityUMC", Resources.SupplyTrack.QuantityUMC);
            parameters.Add("CMU", Resources.SupplyTrack.CMU);
            parameters.Add("QtyUMT", Resources.SupplyTrack.QtyUMT);
            parameters.Add("OnlyTUM", Resources.SupplyTrack.OnlyTUM);
            return parameters;
        }



        #endregion
    }
}
