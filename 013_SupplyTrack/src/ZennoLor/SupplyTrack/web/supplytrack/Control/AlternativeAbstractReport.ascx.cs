/*
 * A report form control that only works on a ReportPage: during init it fills the format list from
 * the page's report information, translates the title and shows any error passed in the query
 * string. The generate and clear buttons hand the work back to the host page through the
 * reportPage field, and any exception they raise ends up as text in lblError instead of breaking
 * the page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Controls;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls {
    public partial class AlternativeAbstractReport : System.Web.UI.UserControl {

        /// <summary>
        /// Set in OnInit and used by both button handlers, so those handlers depend on OnInit
        /// having run first on the same request.
        /// </summary>
        private ReportPage reportPage;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public PlaceHolder Fields { get { return this.phFields; } }

        /// <summary>
        /// Reading this throws when the selected value does not parse as a ReportFormat;
        /// btnGenerate_Click catches that and shows the message in lblError.
        /// </summary>
        public ReportFormat SelectedFormat {
            get {

                ReportFormat format;
                if (Enum.TryParse<ReportFormat>(this.ddlFormat.SelectedValue, out format))
                    return format;
                else
                    throw new Exception("Please select a report format.");

            }
            // Writes the enum name, which matches the values create_format_item gives the list
            // items.
            set { this.ddlFormat.SelectedValue = value.ToString(); }
        }

        public string ErrorMessage
        {
            get { return this.lblError.Text; }
            // A null value is stored as an empty string, so the label never receives null.
            set { this.lblError.Text = value ?? string.Empty; }
        }

        protected override void OnInit(EventArgs e) {
            base.OnInit(e);

            // Any other host page makes the control throw at init rather than fail later inside a
            // button handler.
            if (this.Page is ReportPage) {

                this.reportPage = this.Page as ReportPage;

                var culture = System.Globalization.CultureInfo.CurrentCulture;
                var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

                var formats = reportPage.Information.AvailableFormats;
                var defaultFormat = reportPage.Information.DefaultFormat;
                // Each call adds one format; the item is selected when it equals defaultFormat and
                // is disabled when it is missing from formats.
                ddlFormat.Items.Add(create_format_item("PDF", ReportFormat.PDF, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item("Excel 2007-2010", ReportFormat.ExcelOpenXml, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item("Excel", ReportFormat.Excel, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item("Word 2007-2010", ReportFormat.WordOpenXml, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item("Word", ReportFormat.Word, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item(Resources.SupplyTrack.Text, ReportFormat.Text, defaultFormat, formats));
                ddlFormat.Items.Add(create_format_item(Resources.SupplyTrack.Screen, ReportFormat.Screen, defaultFormat, formats));

                // The report title is used as a lookup key and falls back to the title text itself
                // when no translation exists.
                lblReportStatic.Text = GetTraduction(reportPage.Information.ReportTitle);
                btnGenerate.Text = Resources.SupplyTrack.GenerarReporte;
                btnClear.CssClass = Resources.SupplyTrack.ButtonClearFieldsClass;
            }
            else {
                throw new Exception(string.Format("The type '{0}' needs to extends the class '{1}'", this.Page.GetType(), typeof(ReportPage)));
            }

            // This only runs on a ReportPage, because the else branch throws. The value is
            // HTML-encoded because it comes from the URL and is rendered into the label.
            var error = this.Request.QueryString["error"];
            if (error != null) {
                this.lblError.Text = System.Web.HttpUtility.HtmlEncode(error);
            }
        }

        private static ListItem create_format_item(string label, ReportFormat format, ReportFormat defaultFormat, ReportFormat[] availableFormats) {
            var item = new ListItem();
            item.Text = label;
            item.Value = format.ToString();
            // An item can be selected and disabled at once if the default format is not among the
            // available formats.
            item.Selected = format == defaultFormat;
            item.Enabled = true;

            // A null list leaves every format enabled. Otherwise only listed formats stay enabled:
            // with {PDF, Excel}, the Word item is disabled and the PDF item is enabled.
            if (availableFormats!=null)
            {
                item.Enabled = false;
                foreach(ReportFormat rp in availableFormats)
                {
                    if(rp==format)
                    {
                        item.Enabled = true;
                        break;
                    }
                }
            }
            return item;
        }

        protected void btnClear_Click(object sender, EventArgs e) {
            try {
                this.reportPage.ClearFields();
                this.lblError.Text = string.Empty;
            }
            catch (Exception ex) {
                // Falls back to the full exception text if Message is null.
                this.lblError.Text = ex.Message ?? ex.ToString();
            }
        }

        protected void btnGenerate_Click(object sender, EventArgs e) {
            try {
                // The error label is cleared only after PrintReport returns, so an earlier error
                // stays visible if this call throws.
                this.reportPage.PrintReport(this.SelectedFormat);
                this.lblError.Text = string.Empty;
            }
            catch (Exception ex) {
                this.lblError.Text = ex.Message ?? ex.ToString();
            }
        }
                
        /// <summary>
        /// Looks the key up in three steps and stops at the first that gives non-blank text: the
        /// resource set named by the AppStrings app setting in this assembly, then
        /// ResourceTraductionTool, and finally the key itself unchanged.
        /// </summary>
        public static string GetTraduction(string Traduction)
        {
            System.Resources.ResourceManager _rm = null;
            string _traduced = null;

            _rm = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            _traduced = _rm.GetString(Traduction);

            if (!string.IsNullOrWhiteSpace(_traduced))
            {
                return _traduced;
            }
            else
            {

                _traduced = SupplyTrack.Tools.ResourceTraductionTool.GetSupplyTrackTraduction(Traduction);

                if (!string.IsNullOrWhiteSpace(_traduced))
                {
                    return _traduced;
                }
                else
                {
                    return Traduction;
                }
            }
        }
    }
}
