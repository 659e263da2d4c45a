/*
 * Supplies the report base class with a web-service log report: its module, localized title,
 * report file path, access role and caption parameters. On the first request Page_Load sets the
 * end date to today and fills the service list with a leading placeholder. GenerateDataSource
 * reads the date range, the chosen service and the success checkbox, then runs a stored procedure.
 * It rejects an inverted range or an empty result with localized messages and renames the first
 * table. ClearFields puts the inputs back to their first-load state.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class ReportWebServiceLog : SupplyTrack.Tools.ReportControl
    {
        public override ReportModule Module
        {
            get { return ReportModule.WebServices; }
        }

        public override string ReportTitle
        {
            get { return Resources.SupplyTrack.TitleWebServiceLogReport; }
        }

        public override bool HasAccess
        {
            get
            {
                // Access depends on the current login holding role "1511"; a new SecurityBLL is
                // built on each read of the property.
                return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1511");
            }
        }

        /// <summary>
        /// Maps report parameter names to localized caption text, so the report's labels follow the
        /// resource culture; ReportFormat passes on the output format held by the base control.
        /// </summary>
        public override IDictionary<string, object> GenerateParameters()
        {
            return new Dictionary<string, object>()
            {
                { "TitleWebService", Resources.SupplyTrack.TitleWebServiceLogReport },
                {"TransferenceDateTime", Resources.SupplyTrack.TransferenceDateTime },
                {"LogText", Resources.SupplyTrack.Log },
                {"WebService", Resources.SupplyTrack.WebService },
                {"DocNumber", Resources.SupplyTrack.DocumentNumber },
                {"IdLogDetail", Resources.SupplyTrack.ID },
                {"ReportFormat", this.FormatTypeReport }
            };
        }

        public override string ReportVirtualPath
        {
            get { return "~/Reportes/WebServiceLogs.rpt"; }
        }



        public override System.Data.DataSet GenerateDataSource()
        {
            System.Data.DataSet dataSet;
            // Only the date parts are compared, so a range whose start and end fall on the same
            // day passes, and an end day before the start day throws.
            if (this.cldDateEnd.SelectedDate.Date < this.cldDateStart.SelectedDate.Date)
            {
                throw new Exception(Resources.SupplyTrack.DateEnding);
            }

            string cmdText = "EXEC dbo.ST_WebServiceLogReport @initDate, @endDate, @IdWebService, @addSuccessRecords";

            // The end bound is the day after the chosen end date, so records on the end day itself
            // fall inside the range. The placeholder value "0" is sent as null rather than as an
            // id.
            object[,] parameters = new object[,]
            {
                {"@initDate", cldDateStart.SelectedDate},
                {"@endDate", this.cldDateEnd.SelectedDate.AddDays(1)},
                {"@IdWebService", this.ddlWebServices.SelectedValue != "0"? this.ddlWebServices.SelectedValue : null},
                {"@addSuccessRecords", this.chkAddSuccessfulRecords.Checked}
            };

            dataSet = DataSetHelper.ExecuteDateSet(cmdText, parameters);

            // An empty result becomes an exception with a localized message instead of an empty
            // data set being returned.
            if (DataSetHelper.IsEmpty(dataSet))
            {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Only the first table is renamed; any further tables keep their default names.
            dataSet.Tables[0].Namespace = "WebServiceLog";
            dataSet.Tables[0].TableName = "WebServiceLog";

            return dataSet;
        }

        public override void ClearFields()
        {
            // The start text box is emptied while the end calendar goes back to now, and the list
            // returns to the "----" placeholder that LoadWebServices puts at index 0.
            this.txtStartDate.Text = string.Empty;
            this.cldDateEnd.SelectedDate = DateTime.Now;
            this.ddlWebServices.SelectedIndex = 0;
            this.chkAddSuccessfulRecords.Checked = false;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep the user's end date and list
            // selection.
            if (!this.IsPostBack)
            {
                this.cldDateEnd.SelectedDate = DateTime.Now;
                this.LoadWebServices();
            }
        }

        private void LoadWebServices()
        {
            WebServiceClassBLL webServiceClassBLL = new WebServiceClassBLL();

            var webServices = webServiceClassBLL.SelectActiveWebServices();

            this.ddlWebServices.DataSource = webServices;
            this.ddlWebServices.DataTextField = "DisplayName";
            this.ddlWebServices.DataValueField = "IdWebService";
            this.ddlWebServices.DataBind();

            // The placeholder is inserted after DataBind so binding does not replace it, and its
            // value "0" is what GenerateDataSource maps to null.
            this.ddlWebServices.Items.Insert(0, new ListItem("----", "0"));
        }
    }
}
