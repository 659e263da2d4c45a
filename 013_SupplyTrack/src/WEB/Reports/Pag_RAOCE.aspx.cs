/*
 * Shows a report on screen and supplies what the report framework needs to export it.
 * ConfigureScreenReport reads the start and end dates from the fields dictionary and calls
 * PedimentoBLL.GetRAOCE for the logged-in company. It binds the rows to gvReport and four column
 * totals to gvSummary. The static methods give the title, definition path, formats, labels and an
 * export dataset from the same query. GetFieldValues builds the dictionary whose StartDate and
 * EndDate keys those methods read back, so the keys must match on both sides.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Controls;
using SupplyTrack.WEB.Controls;
using SupplyTrack.BLL;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Data.SqlClient;

    namespace SupplyTrack.WEB.Reports
    {
        public partial class Pag_RAOCE : ReportPage
        {
            protected void Page_Load(object sender, EventArgs e)
            {
            }

            /// <summary>
            /// Needs StartDate and EndDate keys in fields; it throws when the query gives anything
            /// other than one table with rows, and leaves the date boxes untouched in that case.
            /// </summary>
            public override void ConfigureScreenReport(Dictionary<string, object> fields)
            {

                PedimentoBLL BLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
                SqlParameter[] Param = new SqlParameter[5];
                // An empty date string is sent as a null value instead of a date; otherwise the
                // text is parsed with Convert.ToDateTime.
                Param[0] = new SqlParameter("@StartDate", string.IsNullOrEmpty(fields["StartDate"].ToString()) ? (DateTime?)null : Convert.ToDateTime(fields["StartDate"].ToString()));
                Param[1] = new SqlParameter("@EndDate", string.IsNullOrEmpty(fields["EndDate"].ToString()) ? (DateTime?)null : Convert.ToDateTime(fields["EndDate"].ToString()));
                // Company and culture always come from the current login, not from the fields
                // dictionary.
                Param[2] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
                Param[3] = new SqlParameter("@Culture", LoginInfo.CurrentLoginInfo.Culture);

                DataSet dsDataSource = BLL.GetRAOCE(Param);

                if (dsDataSource != null && dsDataSource.Tables.Count == 1 && dsDataSource.Tables[0].Rows.Count > 0)
                {
                    gvReport.DataSource = dsDataSource;
                    gvReport.DataBind();
                    gvReport.Visible = true;

                    IList<objRAOCE> lstSummaryItems = new List<objRAOCE>();
                    objRAOCE ObjSummaryItem = new objRAOCE();
                    // Each total is the column sum from DataTable.Compute scaled by 0.001 and
                    // stored as text, e.g. a DollarValue sum of 45200 gives "45.2".
                    object ReturnedValue = dsDataSource.Tables[0].Compute("Sum(DollarValue)", string.Empty);
                    ObjSummaryItem.TotalUSDValue = (double.Parse(ReturnedValue.ToString()) * 0.001).ToString();

                    ReturnedValue = "";

                    ReturnedValue = dsDataSource.Tables[0].Compute("Sum(CommercialValue)", string.Empty);
                    ObjSummaryItem.TotalCommercialValue = (double.Parse(ReturnedValue.ToString()) * 0.001).ToString();

                    ReturnedValue = "";

                    ReturnedValue = dsDataSource.Tables[0].Compute("Sum(TaxesPaid)", string.Empty);
                    ObjSummaryItem.TotalTaxesPaid = (double.Parse(ReturnedValue.ToString()) * 0.001).ToString();

                    ReturnedValue = "";

                    ReturnedValue = dsDataSource.Tables[0].Compute("Sum(AddedValue)", string.Empty);
                    ObjSummaryItem.TotalAddedValue = (double.Parse(ReturnedValue.ToString()) * 0.001).ToString();

                    // The summary grid is bound to a one-item list, so it shows one row of totals.
                    lstSummaryItems.Add(ObjSummaryItem);

                    gvSummary.DataSource = lstSummaryItems;
                    gvSummary.DataBind();
                    gvSummary.Visible = true;
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
                }

                // The date boxes and calendars are refilled from the submitted values, but only
                // after a successful bind.
                if (!string.IsNullOrEmpty(fields["StartDate"].ToString()))
                {
                    txtStartDate.Text = fields["StartDate"].ToString();
                    calStartDate.SelectedDate = Convert.ToDateTime(fields["StartDate"].ToString());
                }

                if (!string.IsNullOrEmpty(fields["EndDate"].ToString()))
                {
                    txtEndDate.Text = fields["EndDate"].ToString();
                    calEndDate.SelectedDate = Convert.ToDateTime(fields["EndDate"].ToString());
                }

                // The format selector is set to PNG after the screen render.
                AbstractReport1.SelectedFormat = ReportFormat.PNG;

            }

            /// <summary>
            /// This function returns the title of the report.
            /// </summary>
            /// <returns></returns>
            public static string GetReportTitle()
            {
                return Resources.SupplyTrack.RAOCE;
            }

            /// <summary>
            /// This function returns the virtual path of the report.
            /// </summary>
            /// <returns></returns>
            public static string GetReportVirtualPath()
            {
                return "~/WEB/Reports/RAOCE.rdlc";
            }

            /// <summary>
            /// This function returns the available formats for export and print the report.
            /// </summary>
            /// <returns></returns>
            public static ReportFormat[] GetAvailableFormats()
            {
                // Only ExcelOpenXML and PNG are offered; GetDefaultFormat preselects ExcelOpenXML.
                return new ReportFormat[] { ReportFormat.ExcelOpenXML, ReportFormat.PNG };
            }

            /// <summary>
            /// This function returns the default format preselected by the report.
            /// </summary>
            /// <returns></returns>
            public static ReportFormat GetDefaultFormat()
            {
                return ReportFormat.ExcelOpenXML;
            }

            /// <summary>
            /// This function returns a dataset containing the report's data.
            /// </summary>
            /// <param name="fields"></param>
            /// <returns></returns>

            public static DataSet GenerateDataSource(Dictionary<string, object> fields)
            {
         
                // Sends the same query arguments as ConfigureScreenReport, but returns the dataset
                // for export instead of binding grids.
                PedimentoBLL BLL = new PedimentoBLL(LoginInfo.CurrentLoginInfo);
                SqlParameter[] Param = new SqlParameter[5];
                Param[0] = new SqlParameter("@StartDate", string.IsNullOrEmpty(fields["StartDate"].ToString()) ? (DateTime?)null : Convert.ToDateTime(fields["StartDate"].ToString()));
                Param[1] = new SqlParameter("@EndDate", string.IsNullOrEmpty(fields["EndDate"].ToString()) ? (DateTime?)null : Convert.ToDateTime(fields["EndDate"].ToString()));
                Param[2] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
                Param[3] = new SqlParameter("@Culture", LoginInfo.CurrentLoginInfo.Culture);
             
                DataSet dsDataSource = BLL.GetRAOCE(Param);
                if (dsDataSource != null && dsDataSource.Tables.Count == 1 && dsDataSource.Tables[0].Rows.Count > 0)
                {
                    // The single result table is renamed DataSet1 in name and namespace before it
                    // is returned.
                    dsDataSource.Tables[0].TableName = "DataSet1";
                    dsDataSource.Tables[0].Namespace = "DataSet1";
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.NoDataToGenerateReport);
                }

                 return dsDataSource;
                }


            /// <summary>
            /// This function returns a dictionary with all the parameters for the report
            /// </summary>
            /// <returns></returns>
            public static Dictionary<string, object> GenerateParameters(Dictionary<string, object> fields)
            {
                // Maps report parameter names to localized resource strings; the four Total keys
                // label the values that ConfigureScreenReport computes for gvSummary.
                return new Dictionary<string, object> { 
                    { "Title", Resources.SupplyTrack.RAOCE},   
                    {"TotalUSDValue", Resources.SupplyTrack.TotalUSDValue},
                    {"TotalCommercialValue",Resources.SupplyTrack.TotalCommercialValue},
                    {"TotalTaxesPaid", Resources.SupplyTrack.TotalTaxesPaid},
                    {"TotalAddedValue", Resources.SupplyTrack.TotalAddedValue},
                    {"Company",Resources.SupplyTrack.Company},
                    {"Patent",Resources.SupplyTrack.Patent},
                    {"PedimentoNumber" ,Resources.SupplyTrack.Pedimento_Number},  
                    {"Custom",Resources.SupplyTrack.Custom},
                    {"PedimentoCode", Resources.SupplyTrack.PedimentoCode},
                    {"PedimentoPaymentDate",Resources.SupplyTrack.PaymentDate},
                    {"PedimentoType",Resources.SupplyTrack.PedimentoType},
                    {"AddedValue"  ,Resources.SupplyTrack.ValueAdded},
                    {"DollarValue"  ,Resources.SupplyTrack.ValorDolares},
                    {"CommercialValue"  ,Resources.SupplyTrack.CommercialValue},
                    {"TaxesPaid" ,Resources.SupplyTrack.TaxesPaid},
                    {"ExchangeRate",Resources.SupplyTrack.ExchangeRate}
        };
            }

            /// <summary>
            /// Empties both date boxes and moves both calendars to DateTime.MinValue.
            /// </summary>
            public override void ClearFields()
            {
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                calEndDate.SelectedDate = DateTime.MinValue;
                calStartDate.SelectedDate = DateTime.MinValue;
            }
            /// <summary>
            /// Generate FieldValues of report
            /// </summary>
            /// <param name="format"></param>
            /// <returns></returns>
            public override Dictionary<string, object> GetFieldValues(ReportFormat format)
        {
                // Captures the raw text of both date boxes and the selected format; the text is
                // parsed later, so an empty box stays an empty string here.
                return new Dictionary<string, object> { 
                    { "StartDate", txtStartDate.Text }, 
                    { "EndDate", txtEndDate.Text },
                    { "FlagToPrintInScreen", AbstractReport1.SelectedFormat } 
        };
            }

            #region Custom Classes

            /// <summary>
            /// Holds the four scaled totals as text for the one-row list bound to gvSummary.
            /// </summary>
            private class objRAOCE
            {
                private string _totalUSDValue;
                private string _totalCommercialValue;
                private string _totalTaxesPaid;
                private string _totalAddedValue;
                public string TotalUSDValue
                {
                    get { return _totalUSDValue; }
                    set { _totalUSDValue = value; }
                }

                public string TotalCommercialValue
                {
                    get { return _totalCommercialValue; }
                    set { _totalCommercialValue = value; }
                }

                public string TotalTaxesPaid
                {
                    get { return _totalTaxesPaid; }
                    set { _totalTaxesPaid = value; }
                }

                public string TotalAddedValue
                {
                    get { return _totalAddedValue; }
                    set { _totalAddedValue = value; }
                }
            }
            #endregion
        }
    }
