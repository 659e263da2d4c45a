/*
 * Popup page that charts one release named by the query string, either as scheduled against
 * invoiced (or shipped) quantities per release number, or as a demand variation of dated firm and
 * forecast quantities set against the previous release. The query string also gives the release
 * type, which picks the required role and the labels, and whether the demand-variation option is
 * offered. The first load checks security, fills the chart-type list and binds the comparative
 * chart. Later, the radio list and the update and clear buttons call LoadChart, which rebinds the
 * selected chart for the date range and shows only that chart.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Linq;
using Dundas.Charting.WebControl;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Base;
using SupplyTrack.Shared.Library;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ReleaseCharts : SupplyTrackPage
    {
        protected int IdRelease
        {
            // A missing parameter gives -1; text that is not an integer makes int.Parse throw a
            // FormatException.
            get { return int.Parse(Request.QueryString["IdRelease"] ?? "-1"); }
        }

        protected char ReleaseType
        {
            get
            {
                string paramsReleaseType = Request.QueryString["ReleaseType"];
                // Only the first character after trimming counts, and a missing or empty parameter
                // gives 'P'.
                char releaseType = (!string.IsNullOrEmpty(paramsReleaseType) ? paramsReleaseType : "P").Trim()[0];
                // The match is case-sensitive, so "s" or "X" both fall to the default and become
                // 'P'.
                switch (releaseType)
                {
                    case 'P':
                    case 'S':
                    case 'R':
                        break;
                    default:
                        releaseType = 'P';
                        break;
                }
                return releaseType;
            }
        }

        protected bool ShowDemandVariation
        {
            // bool.Parse accepts "True" or "False" in any case; any other text throws a
            // FormatException.
            get { return bool.Parse(Request.QueryString["ShowDemandVariation"] ?? "False"); }
        }

        protected string CurrentRelease
        {
            // ViewState keeps the value across postbacks, so the legend handlers can read what the
            // loader stored. Before anything is stored, the getter returns an empty string.
            get { return ((this.ViewState["CurrentRelease"] ?? string.Empty)).ToString(); }
            set { this.ViewState["CurrentRelease"] = value; }
        }

        protected string PreviousRelease
        {
            get { return ((this.ViewState["PreviousRelease"] ?? string.Empty)).ToString(); }
            set { this.ViewState["PreviousRelease"] = value; }
        }

        protected DateTime InitialDate
        {
            get
            {
                DateTime time;
                // Adds the hour and minute of the time box to the calendar date, dropping seconds,
                // so "2:30 PM" gives 14:30:00. If the time box does not parse, the result is the
                // calendar date as it stands.
                if (DateTime.TryParse(txtInitialTime.Text, out time))
                    return calInitialDate.SelectedDate.AddHours(time.Hour).AddMinutes(time.Minute);

                return calInitialDate.SelectedDate;
            }
            set
            {
                // MinValue stands for a cleared filter: the text boxes are emptied, and the
                // loaders treat a MinValue result as having no bound.
                txtInitialDate.Text = value == DateTime.MinValue ? string.Empty : value.Date.ToString(Resources.SupplyTrack.DateFormat);
                calInitialDate.SelectedDate = value;
                txtInitialTime.Text = value == DateTime.MinValue ? string.Empty : value.ToString(Resources.SupplyTrack.ShortTimeFormat + " tt");
            }
        }

        protected DateTime EndDate
        {
            get
            {
                DateTime time;
                // Adding 59 seconds takes in the whole final minute, so "11:59 PM" becomes
                // 23:59:59.
                if (DateTime.TryParse(txtEndTime.Text, out time))
                    return calEndDate.SelectedDate.AddHours(time.Hour).AddMinutes(time.Minute).AddSeconds(59);

                return calEndDate.SelectedDate;
            }
            set
            {
                txtEndDate.Text = value == DateTime.MinValue ? string.Empty : value.Date.ToString(Resources.SupplyTrack.DateFormat);
                calEndDate.SelectedDate = value;
                // A cleared end date still shows 11:59 PM in the time box, so picking a date later
                // covers the full day.
                txtEndTime.Text = (value == DateTime.MinValue ? DateTime.MinValue.Add(new TimeSpan(23, 59, 59)) : value).ToString(Resources.SupplyTrack.ShortTimeFormat + " tt");
            }
        }

        #region events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                setSecuritySettings();
                loadChartTypesList();
                loadComparativeChart(this.IdRelease);
            }
        }

        protected void rdlChartTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadChart();
        }

        protected void crtInvoicedScheduledComparative_CustomizeLegend(Dundas.Charting.WebControl.Chart sender, CustomizeLegendEventArgs e)
        {
            e.LegendItems[0].Name = Resources.SupplyTrack.Scheduled;
            // Legend item 0 is the scheduled series; item 1 reads as invoiced, or as shipped for
            // type 'R', matching the label in loadComparativeChart.
            e.LegendItems[1].Name = ReleaseType != 'R' ? Resources.SupplyTrack.Invoiced : Resources.SupplyTrack.Shipped;
            sender.ChartAreas["Default"].ReCalc();
        }

        protected void crtInvoicedScheduledComparative_PrePaint(object sender, ChartPaintEventArgs e)
        {
            var area = (sender as ChartArea);
            if (area != null)
            {
                // Smart labels are turned off while the X axis is zoomed and back on when it is
                // not.
                crtInvoicedScheduledComparative.Series["scheduledQuantities"].SmartLabels.Enabled = !area.AxisX.View.IsZoomed;
                crtInvoicedScheduledComparative.Series["invoicedQuantities"].SmartLabels.Enabled = !area.AxisX.View.IsZoomed;

                // These are reapplied on every paint, and {N3} shows three decimal places.
                crtInvoicedScheduledComparative.Series["scheduledQuantities"].ToolTip = "Quantity {N3}";
                crtInvoicedScheduledComparative.Series["invoicedQuantities"].ToolTip = "ReceivedQuantity {N3}";
                crtInvoicedScheduledComparative.Series["scheduledQuantities"].Label = "#VALY{N3}";
                crtInvoicedScheduledComparative.Series["invoicedQuantities"].Label = "#VALY{N3}";
            }
        }

        protected void crtDemandVariation_CustomizeLegend(Dundas.Charting.WebControl.Chart sender, CustomizeLegendEventArgs e)
        {
            e.LegendItems[0].Name = Resources.SupplyTrack.Release + " " + CurrentRelease;

            // The second name is set only while custom item 1 is enabled, and
            // LoadDemandVariationChart disables it when there is no previous release.
            if (crtDemandVariation.Legends[0].CustomItems[1].Enabled)
                e.LegendItems[1].Name = Resources.SupplyTrack.Release + " " + PreviousRelease;

            sender.ChartAreas["Default"].ReCalc();
        }

        protected void crtDemandVariation_PrePaint(object sender, ChartPaintEventArgs e)
        {
            var area = (sender as ChartArea);
            if (area != null)
            {
                crtDemandVariation.Series["currentEvents"].SmartLabels.Enabled = !area.AxisX.View.IsZoomed;
                crtDemandVariation.Series["previousEvents"].SmartLabels.Enabled = !area.AxisX.View.IsZoomed;

                // Both series label each point with its X value, the date, in the two-line date
                // format.
                crtDemandVariation.Series["previousEvents"].Label = crtDemandVariation.Series["currentEvents"].Label = "#VALX{" + Resources.SupplyTrack.TwoLinesDateTimeFormat + "}";
                crtDemandVariation.Series["previousEvents"].ToolTip = crtDemandVariation.Series["currentEvents"].ToolTip = "Quantity {N3}";
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            //En SQL Server, el año mínimo es 1753, por lo tanto si eligen un año menor, se genera una excepción
            InitialDate = DateTime.MinValue;
            // Clearing removes the lower bound and sets the upper bound to the end of today, then
            // redraws the chart already selected.
            EndDate = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));
            LoadChart();
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // IsValid is false when any masked validator rejects the date or time input; the chart
            // is then left as it is.
            if (!IsValid)
                return;

            LoadChart();
        }

        #endregion events

        #region methods

        private void setSecuritySettings()
        {
            var securityBll = new SecurityBLL(getLoginInfo());
            // Each release type needs its own role. ReleaseType always returns 'P', 'S' or 'R', so
            // one case always runs. The one-argument Redirect ends the response, so Page_Load does
            // not go on to load data.
            switch (ReleaseType)
            {
                case 'P':
                    if (!securityBll.IsInRole("1108"))
                        Response.Redirect("~/Formas/NoAcceso.aspx?MasterType=pop");

                    break;
                case 'S':
                    if (!securityBll.IsInRole("1115"))
                        Response.Redirect("~/Formas/NoAcceso.aspx?MasterType=pop");

                    break;
                case 'R':
                    if (!securityBll.IsInRole("1135"))
                        Response.Redirect("~/Formas/NoAcceso.aspx?MasterType=pop");

                    break;
            }
        }

        private void loadChartTypesList()
        {
            var item = new ListItem();

            // The first list item comes from the markup and is only relabelled here. The added
            // item's value "1" is the one LoadChart maps to the demand chart.
            rdlChartTypes.Items[0].Text = ReleaseType != 'R' ? Resources.SupplyTrack.ComparisonInvoicedScheduled : Resources.SupplyTrack.ComparisonScheduledShipped;
            if (ShowDemandVariation)
            {
                item.Text = Resources.SupplyTrack.DemandVariation;
                item.Value = "1";
                this.rdlChartTypes.Items.Add(item);
            }
        }

        private void loadComparativeChart(int idRelease)
        {
            var loginInfo = getLoginInfo();
            var releaseDetailBll = new ReleaseDetailBLL(loginInfo);

            // Dates equal to MinValue are passed as null, which the finder receives as no bound on
            // that side.
            var finder = new ReleaseDetailFinder
                             {
                                 IdRelease = idRelease,
                                 IdCompany = loginInfo.IdCompany,
                                 From = this.InitialDate != DateTime.MinValue ? (DateTime?)this.InitialDate : null,
                                 To = this.EndDate != DateTime.MinValue ? (DateTime?)this.EndDate : null
                             };
            try
            {
                IList<ReleaseDetail> comparative = releaseDetailBll.SelectReleaseDetailComparativeScheduledInvoiced(finder);
                // Both series bind the same list with ReleaseNumber on X; the scheduled series
                // plots Quantity and the other plots ReceivedQuantity.
                crtInvoicedScheduledComparative.Series["scheduledQuantities"].Points.DataBind(comparative, "ReleaseNumber", "Quantity", "ToolTip=Quantity {N3}");
                crtInvoicedScheduledComparative.Series["invoicedQuantities"].Points.DataBind(comparative, "ReleaseNumber", "ReceivedQuantity", "ToolTip=ReceivedQuantity {N3}");
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are shown in the error label; any other exception
                // propagates.
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void LoadDemandVariationChart(int idRelease)
        {
            try
            {
                var bll = new ReleaseBLL(getLoginInfo());

                //Current release
                Release currentRelease = bll.Select(idRelease);
                var currentEvents = new List<ReleaseDetail>();
                // Firm details are added before forecast details. The lower bound always applies,
                // and a MinValue InitialDate lets every date through, while the upper bound is
                // skipped when EndDate is MinValue.
                currentEvents.AddRange(currentRelease.LstFirmDetails.FindAll(detail => detail.Date >= InitialDate
                                                                                       && (EndDate != DateTime.MinValue ? detail.Date <= EndDate : true)));
                currentEvents.AddRange(currentRelease.LstForeCastDetails.FindAll(detail => detail.Date >= InitialDate 
                                                                                           && (EndDate != DateTime.MinValue ? detail.Date <= EndDate : true)));

                //Previous release
                var previousEvents = new List<ReleaseDetail>();
                var previousRelease = new Release();
                // An IdPreviousRelease of zero or less means there is no previous release. The
                // previous series then binds an empty list, and PreviousRelease takes the Number
                // of a new Release.
                if (currentRelease.IdPreviousRelease > 0)
                {
                    previousRelease = new ReleaseBLL(getLoginInfo()).Select(currentRelease.IdPreviousRelease);
                    previousEvents.AddRange(previousRelease.LstFirmDetails.FindAll(detail => detail.Date >= InitialDate
                                                                                             && (EndDate != DateTime.MinValue ? detail.Date <= EndDate : true)));
                    previousEvents.AddRange(previousRelease.LstForeCastDetails.FindAll(detail => detail.Date >= InitialDate 
                                                                                                 && (EndDate != DateTime.MinValue ? detail.Date <= EndDate : true)));
                }
                else
                {
                    //We must shut off the second legend cause we have the message "No previous release" not a real release.
                    crtDemandVariation.Legends[0].CustomItems[1].Enabled = false;
                }

                // Stored in ViewState for crtDemandVariation_CustomizeLegend, which builds the
                // legend names from them.
                CurrentRelease = currentRelease.Number;
                PreviousRelease = previousRelease.Number;
                crtDemandVariation.Series["currentEvents"].Points.DataBind(currentEvents, "Date", "Quantity", "ToolTip=Quantity {N3}");
                crtDemandVariation.Series["previousEvents"].Points.DataBind(previousEvents, "Date", "Quantity", "ToolTip=Quantity {N3}");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        private void LoadChart()
        {
            // Only the values "0" and "1" load a chart; any other value changes nothing. IdRelease
            // is read again from the query string on each call.
            switch (rdlChartTypes.SelectedValue)
            {
                case "0"://ComparisonInvoicedScheduled
                    loadComparativeChart(this.IdRelease);

                    crtInvoicedScheduledComparative.Visible = true;
                    crtDemandVariation.Visible = false;
                    break;
                case "1"://DemandVariation
                    LoadDemandVariationChart(this.IdRelease);

                    crtInvoicedScheduledComparative.Visible = false;
                    crtDemandVariation.Visible = true;
                    break;
                default:
                    break;
            }
        }
        #endregion methods
    }
}
