/*
 * Lets the user pick one stored result report for the current company and turns it into a prepared
 * report. On first load the drop-down is filled from BrimelorResultReportBLL, and a "(---)"
 * placeholder is inserted at index 0. GeneratePreparedReport and GenerateDataSource both parse the
 * selected value as the report id and fetch its rows in the login's culture. The prepared report
 * receives the first data table as items, localized captions, and the report's date and name.
 * ClearFields sets the selection back to the placeholder.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Controls
{
    public partial class FormResultReport : ReportControl
    {
        /// <summary>
        /// Being a property, it re-reads LoginInfo.CurrentLoginInfo on every access instead of
        /// keeping a value in the static.
        /// </summary>
        private static LoginInfo li
        {
            get { return LoginInfo.CurrentLoginInfo; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Filled only on the first request; on postbacks the items and the selection come back
            // from view state, and the generate methods read the selection from there.
            if(!IsPostBack)
            {
                BrimelorResultReportBLL dalBrimelorResultReport           = new BrimelorResultReportBLL(li);
                IList<ResultReport> lResultReport                           = new List<ResultReport>();
                                                
                lResultReport                                               = dalBrimelorResultReport.SelectResultReport(li.IdCompany);

                foreach (var item in lResultReport)
                {
                    // The display text becomes the name, a slash and the date in its default
                    // ToString form. For example, a report named Q1 shows as "Q1 / " followed by
                    // its date and time.
                    item.ReportName = item.ReportName + " / " + item.ReportDate.ToString();
                }

                ddlReconciliation.DataTextField                             = "ReportName";
                ddlReconciliation.DataValueField                            = "IdResultReport";
                ddlReconciliation.DataSource                                = lResultReport;
                ddlReconciliation.DataBind();
                // The placeholder is inserted after binding so it stays at index 0 with text and
                // value "(---)". int.Parse throws FormatException on that value, so a real report
                // must be selected before generating.
                ddlReconciliation.Items.Insert(0, "(---)");
            }
        }
                                
        public override Brimelor.Shared.Reporting.PreparedReport GeneratePreparedReport(ReportFormat format)
        {            
            BrimelorResultReportBLL dalBrimelorResultReport                           = new BrimelorResultReportBLL(li);
            ResultReport objResultReport                                                = new ResultReport();
            DataSet ds                                                                  = new DataSet();

            // Rows are fetched for the selected id in the user's culture, and only the first table
            // of the returned set is used.
            ds                                                                          = dalBrimelorResultReport.GetResultReport(int.Parse(ddlReconciliation.SelectedValue.ToString()), li.Culture.ToString());
            DataTable dt                                                                = new DataTable();
            dt                                                                          = ds.Tables[0];
            
            // Translates the shared ReportFormat value into the format string that the prepared
            // report expects.
            string reportOutputFormat                                                   = ReportTool.ReportFormatToPreparedReportFormat(format);
            global::InventoryEngine.Shared.Reports.ResultReport_Definition pr           = new global::InventoryEngine.Shared.Reports.ResultReport_Definition();
                        
            pr.Items                                                                    = dt;
            // Header values come from a second lookup by the same id, separate from the row data.
            objResultReport                                                             = dalBrimelorResultReport.SelectResultReportByIdReport(int.Parse(ddlReconciliation.SelectedValue.ToString()));
            
            // The caption parameters come from localized resources, so the labels follow the
            // user's culture.
            pr.SetParameter("TagReportTitle", Resources.SupplyTrack.ResultReport);
            pr.SetParameter("TagDate", Resources.SupplyTrack.Date);
            pr.SetParameter("TagName", Resources.SupplyTrack.Name);
            pr.SetParameter("TagConcept", Resources.SupplyTrack.Concept);
            pr.SetParameter("TagValue", Resources.SupplyTrack.USDValue);

            // The date is always formatted day/month/year; day 5 of month 3 becomes 05/03 followed
            // by the four-digit year.
            pr.SetParameter("DataValue", objResultReport.ReportDate.ToString("dd/MM/yyyy"));
            pr.SetParameter("NameValue", objResultReport.ReportName);

            pr.ReportFormat = reportOutputFormat;

            return pr;            
        }

        public override System.Data.DataSet GenerateDataSource()
        {
            BrimelorResultReportBLL dalBrimelorResultReport       = new BrimelorResultReportBLL(li);
            DataSet ds                                              = new DataSet();

            ds                                                      = dalBrimelorResultReport.GetResultReport(int.Parse(ddlReconciliation.SelectedValue.ToString()), li.Culture.ToString());

            return ds;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // No parameter dictionary is supplied; captions and header values are set directly on
            // the prepared report above.
            return null;
        }
        
        public override string ReportVirtualPath
        {
            // No report path is given; GeneratePreparedReport creates its own definition object
            // instead.
            get { return null; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.ResultReport; }
        }

        public override ReportModule Module
        {
            get { return ReportModule.Operaciones; }
        }


        public override void ClearFields()
        {
            // Index 0 is the placeholder inserted on first load.
            ddlReconciliation.SelectedIndex = 0;
        }
    }
}
