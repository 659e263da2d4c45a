// Written for the build: the report frame user control (<uc:AbstractReport ID="AbstractReport1">) that the report pages
// (SupplyTrack.Controls.ReportPage) place around their fields; no first-commit file holds it. Callers use SelectedFormat,
// ErrorMessage, Fields and the btnClear button; it lists the page's formats and asks the page to print or clear, as its
// sibling AlternativeAbstractReport does.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Controls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class AbstractReport : UserControl
    {
        protected global::System.Web.UI.WebControls.Label lblReportStatic;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.DropDownList rblFormats;
        protected global::System.Web.UI.WebControls.PlaceHolder phFields;
        protected global::System.Web.UI.WebControls.Button btnGenerate;
        protected global::System.Web.UI.WebControls.Label lblError;

        private ReportPage reportPage;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder Fields { get { return phFields; } }

        public ReportFormat SelectedFormat
        {
            get
            {
                ReportFormat format;
                if (Enum.TryParse<ReportFormat>(rblFormats.SelectedValue, out format)) return format;
                throw new Exception("Please select a report format.");
            }
            set { rblFormats.SelectedValue = value.ToString(); }
        }

        public string ErrorMessage
        {
            get { return lblError.Text; }
            set { lblError.Text = value ?? string.Empty; }
        }

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            reportPage = Page as ReportPage;
            if (reportPage == null)
                throw new Exception(string.Format("The type '{0}' needs to extends the class '{1}'", Page.GetType(), typeof(ReportPage)));

            ReportFormat[] formats = reportPage.Information.AvailableFormats;
            ReportFormat defaultFormat = reportPage.Information.DefaultFormat;
            // a report drawn from a report definition (.rdlc, .rpt) renders each of these formats; another, only those it lists
            string path = reportPage.Information.ReportVirtualPath ?? string.Empty;
            ReportFormat[] rendered = path.EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".rpt", StringComparison.OrdinalIgnoreCase) ? null : formats;
            AddFormat("PDF", ReportFormat.PDF, defaultFormat, rendered);
            AddFormat("Excel 2007-2010", ReportFormat.ExcelOpenXml, defaultFormat, rendered);
            AddFormat("Excel", ReportFormat.Excel, defaultFormat, rendered);
            AddFormat("Word 2007-2010", ReportFormat.WordOpenXml, defaultFormat, rendered);
            AddFormat("Word", ReportFormat.Word, defaultFormat, rendered);
            if (!(reportPage.Information.ReportVirtualPath ?? string.Empty).EndsWith(".rdlc", StringComparison.OrdinalIgnoreCase)) // a report definition has no text format
                AddFormat(Resources.SupplyTrack.Text, ReportFormat.Text, defaultFormat, formats);
            // Screen only where the report lists it (under one of its names) or shows it itself (ConfigureScreenReport): Mono
            // renders a disabled item as one that can be picked
            if (formats == null || Array.Exists(formats, f => f == ReportFormat.Screen || f == ReportFormat.PantallaReporte || f == ReportFormat.ScreenReport
                    || f == ReportFormat.ReportScreen || f == ReportFormat.ScreenFORMAT || f == ReportFormat.Preview)
                || reportPage.GetType().GetMethod("ConfigureScreenReport").DeclaringType != typeof(ReportPage))
                AddFormat(Resources.SupplyTrack.Screen, ReportFormat.Screen, defaultFormat, null);

            // the page's title read now, in the signed-in user's culture (Information is read when the page is built, before the session is)
            string title = Convert.ToString(reportPage.GetType().GetMethod("GetReportTitle", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy).Invoke(null, null));
            lblReportStatic.Text = (string.IsNullOrEmpty(title) ? null : Resources.SupplyTrack.ResourceManager.GetString(title)) ?? title;
            btnGenerate.Text = Resources.SupplyTrack.GenerarReporte;
            btnClear.CssClass = Resources.SupplyTrack.ButtonClearFieldsClass;

            string error = Request.QueryString["error"];
            if (error != null) lblError.Text = System.Web.HttpUtility.HtmlEncode(error);
        }

        // a format the page does not list is left out (Mono renders a disabled item as one that can be picked)
        private void AddFormat(string label, ReportFormat format, ReportFormat defaultFormat, ReportFormat[] availableFormats)
        {
            if (availableFormats != null && Array.IndexOf(availableFormats, format) < 0)
                return;
            ListItem item = new ListItem(label, format.ToString());
            item.Selected = format == defaultFormat;
            rblFormats.Items.Add(item);
        }

        protected void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                reportPage.ClearFields();
                lblError.Text = string.Empty;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnGenerate_Click(object sender, System.EventArgs e)
        {
            try
            {
                reportPage.PrintReport(SelectedFormat);
                lblError.Text = string.Empty;
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message ?? ex.ToString();
            }
        }
    }
}
