/*
 * Renders two Dundas charts for one location taken from the query string. The first shows stock
 * movements over time with a trend series. The second shows the quantities of the location's last
 * release and its previous release. On the first request the location and its configuration are
 * loaded and kept in view state, safety-stock visibility is decided, and the stock chart is drawn
 * for the next 24 hours; later postbacks redraw the selected chart from the date and time fields.
 * Each load method binds the series and stores a Y maximum, which the Customize handlers apply to
 * both Y axes, while the PrePaint and CustomizeLegend handlers place strip lines, axis labels and
 * legend text from the location's safety, minimum and maximum quantities.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dundas.Charting.WebControl;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_InventoryCharts : SupplyTrackPage
    {
        /// <summary>
        /// Read from the query string on every access; a missing value counts as true, and text
        /// that bool.Parse cannot read throws FormatException.
        /// </summary>
        protected bool IsPart
        {
            get { return bool.Parse(Request.QueryString["IsPart"] ?? "True"); }
        }

        /// <summary>
        /// A missing value gives -1 and non-numeric text throws FormatException; the value picks
        /// the single location that loadInformation loads.
        /// </summary>
        protected int IdRelMaxMinConfigLocation
        {
            get { return int.Parse(Request.QueryString["IdRelMaxMinConfigLocation"] ?? "-1"); }
        }

        /// <summary>
        /// Kept in view state so postback handlers can redraw charts without reloading it. A new
        /// empty object is stored on first read or when null is assigned, so the getter does not
        /// hand back null. Objects stored in view state have to be serializable.
        /// </summary>
        protected MaxMinConfig Configuration
        {
            get { return (ViewState["Configuration"] ?? (ViewState["Configuration"] = new MaxMinConfig())) as MaxMinConfig; }
            set { ViewState["Configuration"] = (value ?? new MaxMinConfig()); }
        }

        /// <summary>
        /// Same lazy default as Configuration. Its SafetyQty, MinimumQty, MaximumQty and
        /// CurrentInventory drive the strip lines, axis labels and legend entries of both charts.
        /// </summary>
        protected RelMaxMinConfigLocation Location
        {
            get { return (ViewState["Location"] ?? (ViewState["Location"] = new RelMaxMinConfigLocation())) as RelMaxMinConfigLocation; }
            set { ViewState["Location"] = (value ?? new RelMaxMinConfigLocation()); }
        }

        /// <summary>
        /// Set by createInventoryBehaviorChart during a load and read later in the request by the
        /// Customize and PrePaint handlers; it is 0 until a load has run.
        /// </summary>
        protected double InventoryBehaviorYMaxValue
        {
            get { return (double)(ViewState["YMaxValue"] ?? (ViewState["YMaxValue"] = 0d)); }
            set { ViewState["YMaxValue"] = value; }
        }

        /// <summary>
        /// The release chart's counterpart of InventoryBehaviorYMaxValue, set by
        /// createReleaseInventoryChart.
        /// </summary>
        protected double ReleaseInventoryYMaxValue
        {
            get { return (double)(ViewState["ReleaseInventoryYMaxValue"] ?? (ViewState["ReleaseInventoryYMaxValue"] = 0d)); }
            set { ViewState["ReleaseInventoryYMaxValue"] = value; }
        }

        /// <summary>
        /// Adds the hour and minute of the time box to the calendar date, dropping seconds; if the
        /// time text does not parse, the calendar value is returned unchanged.
        /// </summary>
        protected DateTime InitialDate
        {
            get
            {
                DateTime time;
                if (DateTime.TryParse(txtInitialTime.Text, out time))
                {
                    var result = calInitialDate.SelectedDate;
                    result = result.AddHours(time.Hour);
                    return result.AddMinutes(time.Minute);
                }
                return calInitialDate.SelectedDate;
            }
            set
            {
                // DateTime.MinValue stands for no date and clears both text boxes; otherwise the
                // time is written with the resource short-time format plus the tt AM/PM
                // designator.
                txtInitialDate.Text = (value == DateTime.MinValue ? string.Empty : value.Date.ToString(Resources.SupplyTrack.DateFormat));
                calInitialDate.SelectedDate = value;
                txtInitialTime.Text = (value == DateTime.MinValue ? string.Empty : value.ToString(Resources.SupplyTrack.ShortTimeFormat + " tt"));
            }
        }

        /// <summary>
        /// Like InitialDate, but 59 seconds are added so the whole end minute is included: an end
        /// time of 14:30 gives 14:30:59 on the selected day.
        /// </summary>
        protected DateTime EndDate
        {
            get
            {
                DateTime time;
                if (DateTime.TryParse(txtEndTime.Text, out time))
                {
                    var result = calEndDate.SelectedDate;
                    result = result.AddHours(time.Hour);
                    result = result.AddMinutes(time.Minute);
                    return result.AddSeconds(59);
                }
                return calEndDate.SelectedDate;
            }
            set
            {
                txtEndDate.Text = (value == DateTime.MinValue ? string.Empty : value.Date.ToString(Resources.SupplyTrack.DateFormat));
                calEndDate.SelectedDate = value;
                txtEndTime.Text = (value == DateTime.MinValue ? string.Empty : value.ToString(Resources.SupplyTrack.ShortTimeFormat + " tt"));
            }
        }

        /// <summary>
        /// Casts the radio list's selected index, so the list item order must match the enum order;
        /// with nothing selected the index is -1, which matches neither case in the switches below.
        /// </summary>
        protected ChartTypes ChartType
        {
            get { return (ChartTypes)rblChartType.SelectedIndex; }
        }

        /// <summary>
        /// Kept in view state for the Releases legend of the release chart; an empty
        /// PreviousReleaseNumber disables the second release entry.
        /// </summary>
        protected string ReleaseNumber
        {
            get { return (ViewState["ReleaseNumber"] ?? (ViewState["ReleaseNumber"] = string.Empty)) as string; }
            set { ViewState["ReleaseNumber"] = value; }
        }

        protected string PreviousReleaseNumber
        {
            get { return (ViewState["PreviousReleaseNumber"] ?? (ViewState["PreviousReleaseNumber"] = string.Empty)) as string; }
            set { ViewState["PreviousReleaseNumber"] = value; }
        }

        /// <summary>
        /// Defaults to true until Page_Load computes it on the first request; when false, the
        /// safety band, its line, its axis label and its legend entries are left out or disabled on
        /// both charts.
        /// </summary>
        protected bool UserCanSeeSafetyStock
        {
            get { return (bool)(ViewState["UserCanSeeSafetyStock"] ?? (ViewState["UserCanSeeSafetyStock"] = true)); }
            set { ViewState["UserCanSeeSafetyStock"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // All setup happens only on the first request; postbacks rely on view state and the
            // event handlers.
            if (!IsPostBack)
            {
                // Runs first so a user without the role is redirected before any data is loaded;
                // Response.Redirect with true ends the response.
                setSecuritySettings();
                setControlsAttributes();
                // The default end filter is today at 23:59:59 and the start field stays empty.
                calEndDate.SelectedDate = DateTime.Now.Date;
                txtEndTime.Text = DateTime.MinValue.Add(new TimeSpan(23, 59, 59)).ToString(Resources.SupplyTrack.ShortTimeFormat + " tt");
                loadInformation();
                if (Configuration != null && Location != null)
                {
                    UserCanSeeSafetyStock = isAllowedLocationByUser();
                    // The start is null, so the lower bound is left to
                    // SelectMaxMinHistoricalMovements; the end is 24 hours from the current time.
                    loadInventoryBehaviorChart(Configuration, null, DateTime.Now.AddHours(24));//Default to next 24hours of provisioning.
                    // The release chart option is enabled here only when the location has a last
                    // release, because loadReleaseInventoryChart draws nothing without one.
                    if (Location.IdLastRelease > 0) rblChartType.Items[1].Enabled = true;
                }
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // IsValid covers the masked edit validators on the date and time fields; if any fails,
            // the charts stay as they are.
            if (!IsValid) return;
            switch (ChartType)
            {
                case ChartTypes.InventoryBehavior:
                    // An empty field reads as DateTime.MinValue and becomes null for the stock
                    // chart query, whereas the release chart takes the values as they are and
                    // treats MinValue as no bound.
                    loadInventoryBehaviorChart(Configuration, (InitialDate == DateTime.MinValue ? (DateTime?)null : InitialDate), (EndDate == DateTime.MinValue ? (DateTime?)null : EndDate));
                    crtInventoryBehavior.Visible = true;
                    crtReleaseInventoryLevels.Visible = false;
                    break;
                case ChartTypes.ReleaseInventory:
                    loadReleaseInventoryChart(Configuration, InitialDate, EndDate);
                    crtInventoryBehavior.Visible = false;
                    crtReleaseInventoryLevels.Visible = true;
                    break;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Resets the fields to the page defaults: no start, and an end of today at 23:59:59.
            InitialDate = DateTime.MinValue;
            EndDate = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));

            switch (ChartType)
            {
                case ChartTypes.InventoryBehavior:
                    // Redraws with fixed bounds rather than the fields: no start, and an end at
                    // midnight at the start of tomorrow.
                    loadInventoryBehaviorChart(Configuration, null, DateTime.Now.Date.AddHours(24));
                    crtInventoryBehavior.Visible = true;
                    crtReleaseInventoryLevels.Visible = false;
                    break;
                case ChartTypes.ReleaseInventory:
                    // MinValue for both bounds lets every release detail through the filters in
                    // loadReleaseInventoryChart.
                    loadReleaseInventoryChart(Configuration, DateTime.MinValue, DateTime.MinValue);
                    crtInventoryBehavior.Visible = false;
                    crtReleaseInventoryLevels.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Switching chart type redraws the chosen chart; the stock chart keeps the current
        /// filters, while the release chart is drawn without date bounds.
        /// </summary>
        protected void rblChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ChartType)
            {
                case ChartTypes.InventoryBehavior:
                    loadInventoryBehaviorChart(Configuration, (InitialDate == DateTime.MinValue ? (DateTime?)null : InitialDate), (EndDate == DateTime.MinValue ? (DateTime?)null : EndDate));
                    crtInventoryBehavior.Visible = true;
                    pnlReleaseChart.Visible = false;
                    break;
                case ChartTypes.ReleaseInventory:
                    loadReleaseInventoryChart(Configuration, DateTime.MinValue, DateTime.MinValue);
                    crtInventoryBehavior.Visible = false;
                    pnlReleaseChart.Visible = true;
                    break;
            }
        }

        protected void grdReleaseEvents_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ReleaseDetail detail = e.Row.DataItem as ReleaseDetail;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                
            }
        }

        protected void crtInventoryBehavior_PrePaint(object sender, ChartPaintEventArgs e)
        {
            ChartArea area = sender as ChartArea;
            if (area != null && Location != null && Configuration != null)
            {
                // #VALY and #VALX are chart keywords replaced per point by its Y value with three
                // decimals and its X date in the resource date-time format.
                crtInventoryBehavior.Series["stock"].ToolTip = "#VALY{N3} " + Configuration.CUM + "\n#VALX{" + Resources.SupplyTrack.DateTimeFormat + "}";

                StripLine minMax, underSafety;
                if (UserCanSeeSafetyStock)
                {
                    if (area.AxisY.StripLines.Count == 5)
                    {
                        underSafety = new StripLine();
                        minMax = new StripLine();
                        underSafety.IntervalOffset = minMax.IntervalOffset = 0;
                        underSafety.BackColor = Color.FromArgb(255, 217, 179);
                        underSafety.ToolTip = Resources.SupplyTrack.UnderSafetyStock;
                        minMax.BorderColor = Color.FromArgb(255, 177, 100);
                        minMax.BorderWidth = 2;
                        area.AxisY.StripLines.Add(underSafety);
                        area.AxisY.StripLines.Add(minMax);
                    }
                    else
                    {
                        underSafety = area.AxisY.StripLines[5];
                        minMax = area.AxisY.StripLines[6];
                    }
                    // The under-safety band fills 0 up to SafetyQty, and the bordered line sits at
                    // SafetyQty.
                    minMax.IntervalOffset = (double)Location.SafetyQty;
                    underSafety.StripWidth = (double)Location.SafetyQty;
                }

                //First stripline up to min or ordering point if the safety stock is not supposed to be shown.
                //Second stripline doesn't appear for the user who can't see the safety stock.
                StripLine first = area.AxisY.StripLines[0];
                StripLine second = area.AxisY.StripLines[1];
                // Example with SafetyQty 10, MinimumQty 40 and MaximumQty 100: the first band runs
                // from 10 to 40 (offset 10, width 30), or from 0 to 40 when safety stock is
                // hidden, and the second strip only gets an offset, at 40.
                first.IntervalOffset = (double)(UserCanSeeSafetyStock ? Location.SafetyQty : 0);
                second.IntervalOffset = (double)Location.MinimumQty;
                first.StripWidth = (double)Location.MinimumQty - (double)(UserCanSeeSafetyStock ? Location.SafetyQty : 0);


                StripLine third = area.AxisY.StripLines[2];
                StripLine fourth = area.AxisY.StripLines[3];
                // Continuing the example, the third band spans 40 to 100 (width 60) and the fourth
                // strip sits at 100.
                third.IntervalOffset = (double)Location.MinimumQty;
                fourth.IntervalOffset = (double)Location.MaximumQty;
                third.StripWidth = (double)Location.MaximumQty - (double)Location.MinimumQty;


                StripLine fifth = area.AxisY.StripLines[4];
                fifth.IntervalOffset = (double)Location.MaximumQty;
                // The top band reaches the axis maximum stored when the data was bound; with a
                // stored maximum of 105 and MaximumQty 100, it is 5 wide.
                fifth.StripWidth = InventoryBehaviorYMaxValue - (double)Location.MaximumQty;


                area.AxisY.Title = Resources.SupplyTrack.Stock + " (" + Configuration.CUM + ")";

                // Each Y2 custom label covers half a major grid interval on either side of its
                // quantity, so with an interval of 20 the label for a minimum of 40 spans 30 to
                // 50; labels 0 and 1 must exist in the chart definition.
                double initial = area.AxisY.MajorGrid.Interval / 2;
                CustomLabel labelMin = area.AxisY2.CustomLabels[0];
                labelMin.From = (double)Location.MinimumQty - initial;
                labelMin.To = (double)Location.MinimumQty + initial;

                CustomLabel labelMax = area.AxisY2.CustomLabels[1];
                labelMax.From = (double)Location.MaximumQty - initial;
                labelMax.To = (double)Location.MaximumQty + initial;
                if (UserCanSeeSafetyStock)
                {
                    CustomLabel labelSafety;
                    // The safety label is appended once, when only the two defined labels exist,
                    // and is found at index 2 afterwards.
                    if (area.AxisY2.CustomLabels.Count == 2)
                    {
                        labelSafety = new CustomLabel();
                        labelSafety.RowIndex = 0;
                        labelSafety.GridTick = GridTick.TickMark;
                        labelSafety.Text = Resources.SupplyTrack.SafetyStock;
                        labelSafety.TextColor = Color.FromArgb(102, 102, 102);
                        area.AxisY2.CustomLabels.Add(labelSafety);
                    }
                    else labelSafety = area.AxisY2.CustomLabels[2];
                    labelSafety.From = (double)Location.SafetyQty - initial;
                    labelSafety.To = (double)Location.SafetyQty + initial;
                }
            }
        }

        /// <summary>
        /// The Levels legend holds three items when the safety entry is present at index 0, and two
        /// otherwise, so the minimum and maximum indexes shift by one; quantities show three
        /// decimals followed by the trimmed CUM text.
        /// </summary>
        protected void crtInventoryBehavior_CustomizeLegend(Chart sender, CustomizeLegendEventArgs e)
        {
            if (e.LegendName == "Levels")
            {
                if (Location != null && Configuration != null)
                {
                    LegendItem itemMin = e.LegendItems[e.LegendItems.Count == 3 ? 1 : 0];
                    LegendItem itemMax = e.LegendItems[e.LegendItems.Count == 3 ? 2 : 1];

                    itemMin.Name = Resources.SupplyTrack.Minimum + " (" + Location.MinimumQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";
                    itemMax.Name = Resources.SupplyTrack.Maximum + " (" + Location.MaximumQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";

                    // For a user who may not see safety stock, the safety entry is disabled rather
                    // than removed.
                    if (!UserCanSeeSafetyStock && e.LegendItems.Count == 3) e.LegendItems[0].Enabled = false;
                    else if (UserCanSeeSafetyStock) e.LegendItems[0].Name = Resources.SupplyTrack.SafetyStock + " (" + Location.SafetyQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";
                }
                // ReCalc recalculates the Default area after the legend items have been changed.
                sender.ChartAreas["Default"].ReCalc();
            }
            else if (e.LegendName == "Regions")
            {
                // In the Regions legend, when it has four items, the first one is disabled for
                // users without safety stock access.
                if (!UserCanSeeSafetyStock && e.LegendItems.Count == 4)
                {
                    e.LegendItems[0].Enabled = false;
                    sender.ChartAreas["Default"].ReCalc();
                }
            }
        }

        /// <summary>
        /// Applies the stored maximum to both Y axes so the Y2 custom labels line up with the Y
        /// strip lines; without a load in this request, the value is the one kept in view state, or
        /// 0.
        /// </summary>
        protected void crtInventoryBehavior_Customize(Chart sender)
        {
            sender.ChartAreas["Default"].AxisY.Maximum = InventoryBehaviorYMaxValue;
            sender.ChartAreas["Default"].AxisY2.Maximum = InventoryBehaviorYMaxValue;
            sender.ChartAreas["Default"].ReCalc();
        }

        /// <summary>
        /// Uses the same layout as the stock chart's PrePaint plus one more defined strip line and
        /// label: six strip lines are expected, so the safety pair lands at indexes 6 and 7, and
        /// the on-hand quantity uses strip 5 and label 2.
        /// </summary>
        protected void crtReleaseInventoryLevels_PrePaint(object sender, ChartPaintEventArgs e)
        {
            ChartArea area = sender as ChartArea;
            if (area != null && Location != null && Configuration != null)
            {
                Series current = crtReleaseInventoryLevels.Series["currentEvents"];
                Series previous = crtReleaseInventoryLevels.Series["previousEvents"];
                // Both release series share one tooltip pattern.
                string toolTip = "#VALY{N3} " + Configuration.CUM + "\n#VALX{" + Resources.SupplyTrack.DateTimeFormat + "}";
                previous.ToolTip = toolTip;
                current.ToolTip = toolTip;

                StripLine minMax, underSafety;
                if (UserCanSeeSafetyStock)
                {
                    if (area.AxisY.StripLines.Count == 6)
                    {
                        underSafety = new StripLine();
                        minMax = new StripLine();
                        underSafety.IntervalOffset = minMax.IntervalOffset = 0;
                        underSafety.BackColor = Color.FromArgb(255, 217, 179);
                        underSafety.ToolTip = Resources.SupplyTrack.UnderSafetyStock;
                        minMax.BorderColor = Color.FromArgb(255, 177, 100);
                        minMax.BorderWidth = 2;
                        area.AxisY.StripLines.Add(underSafety);
                        area.AxisY.StripLines.Add(minMax);
                    }
                    else
                    {
                        underSafety = area.AxisY.StripLines[6];
                        minMax = area.AxisY.StripLines[7];
                    }
                    minMax.IntervalOffset = (double)Location.SafetyQty;
                    underSafety.StripWidth = (double)Location.SafetyQty;
                }

                //First stripline up to min or ordering point if the safety stock is not supposed to be shown.
                //Second stripline doesn't appear for the user who can't see the safety stock.
                StripLine first = area.AxisY.StripLines[0];
                StripLine second = area.AxisY.StripLines[1];
                first.IntervalOffset = (double)(UserCanSeeSafetyStock ? Location.SafetyQty : 0);
                second.IntervalOffset = (double)Location.MinimumQty;
                first.StripWidth = (double)Location.MinimumQty - (double)(UserCanSeeSafetyStock ? Location.SafetyQty : 0);


                StripLine third = area.AxisY.StripLines[2];
                StripLine fourth = area.AxisY.StripLines[3];
                third.IntervalOffset = (double)Location.MinimumQty;
                fourth.IntervalOffset = (double)Location.MaximumQty;
                third.StripWidth = (double)Location.MaximumQty - (double)Location.MinimumQty;


                StripLine fifth = area.AxisY.StripLines[4];
                fifth.IntervalOffset = (double)Location.MaximumQty;
                fifth.StripWidth = ReleaseInventoryYMaxValue - (double)Location.MaximumQty;


                StripLine sixth = area.AxisY.StripLines[5];
                // The sixth strip marks CurrentInventory at its offset.
                sixth.IntervalOffset = (double)Location.CurrentInventory;


                area.AxisY.Title = Resources.SupplyTrack.Stock + " (" + Configuration.CUM + ")";

                double initial = area.AxisY.MajorGrid.Interval / 2;
                CustomLabel labelMin = area.AxisY2.CustomLabels[0];
                labelMin.From = (double)Location.MinimumQty - initial;
                labelMin.To = (double)Location.MinimumQty + initial;

                CustomLabel labelMax = area.AxisY2.CustomLabels[1];
                labelMax.From = (double)Location.MaximumQty - initial;
                labelMax.To = (double)Location.MaximumQty + initial;

                // Example with a grid interval of 20 and CurrentInventory 55: the on-hand label
                // spans 45 to 65.
                CustomLabel labelInventory = area.AxisY2.CustomLabels[2];
                labelInventory.From = (double)Location.CurrentInventory - initial;
                labelInventory.To = (double)Location.CurrentInventory + initial;

                if (UserCanSeeSafetyStock)
                {
                    CustomLabel labelSafety;
                    // The safety label is appended once, when only the three defined labels exist,
                    // and is read from index 3 afterwards.
                    if (area.AxisY2.CustomLabels.Count == 3)
                    {
                        labelSafety = new CustomLabel();
                        labelSafety.RowIndex = 0;
                        labelSafety.GridTick = GridTick.TickMark;
                        labelSafety.Text = Resources.SupplyTrack.SafetyStock;
                        labelSafety.TextColor = Color.FromArgb(102, 102, 102);
                        area.AxisY2.CustomLabels.Add(labelSafety);
                    }
                    else labelSafety = area.AxisY2.CustomLabels[3];
                    labelSafety.From = (double)Location.SafetyQty - initial;
                    labelSafety.To = (double)Location.SafetyQty + initial;
                }
            }
        }

        /// <summary>
        /// The Levels legend holds four items with the safety entry first, or three without it,
        /// ordered minimum, maximum, then on-hand.
        /// </summary>
        protected void crtReleaseInventoryLevels_CustomizeLegend(Chart sender, CustomizeLegendEventArgs e)
        {
            if (e.LegendName == "Levels")
            {
                if (Location != null && Configuration != null)
                {
                    LegendItem itemMin = e.LegendItems[e.LegendItems.Count == 4 ? 1 : 0];
                    LegendItem itemMax = e.LegendItems[e.LegendItems.Count == 4 ? 2 : 1];
                    LegendItem itemInventory = e.LegendItems[e.LegendItems.Count == 4 ? 3 : 2];

                    itemMin.Name = Resources.SupplyTrack.Minimum + " (" + Location.MinimumQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";
                    itemMax.Name = Resources.SupplyTrack.Maximum + " (" + Location.MaximumQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";
                    itemInventory.Name = Resources.SupplyTrack.OnHand + " (" + Location.CurrentInventory.ToString("N3") + " " + Configuration.CUM.Trim() + ")";

                    if (!UserCanSeeSafetyStock && e.LegendItems.Count == 4) e.LegendItems[0].Enabled = false;
                    else if (UserCanSeeSafetyStock) e.LegendItems[0].Name = Resources.SupplyTrack.SafetyStock + " (" + Location.SafetyQty.ToString("N3") + " " + Configuration.CUM.Trim() + ")";
                }
                sender.ChartAreas["Default"].ReCalc();
            }
            else if (e.LegendName == "Releases")
            {
                // The first Releases item names the current release; the second names the previous
                // release when one was loaded and is disabled otherwise. Both numbers come from
                // view state set by loadReleaseInventoryChart.
                e.LegendItems[0].Name = Resources.SupplyTrack.Release + " " + ReleaseNumber;
                if (PreviousReleaseNumber != string.Empty)
                {
                    if (e.LegendItems.Count > 1) e.LegendItems[1].Name = Resources.SupplyTrack.Release + " " + PreviousReleaseNumber;
                }
                else if (e.LegendItems.Count > 1) e.LegendItems[1].Enabled = false;
                sender.ChartAreas["Default"].ReCalc();
            }
            else if (e.LegendName == "Regions")
            {
                if (!UserCanSeeSafetyStock && e.LegendItems.Count == 4) e.LegendItems[0].Enabled = false;
                sender.ChartAreas["Default"].ReCalc();
            }
        }

        /// <summary>
        /// Same axis alignment as crtInventoryBehavior_Customize, using the release chart's stored
        /// maximum.
        /// </summary>
        protected void crtReleaseInventoryLevels_Customize(Chart sender)
        {
            sender.ChartAreas["Default"].AxisY.Maximum = ReleaseInventoryYMaxValue;
            sender.ChartAreas["Default"].AxisY2.Maximum = ReleaseInventoryYMaxValue;
            sender.ChartAreas["Default"].ReCalc();
        }

        /// <summary>
        /// Users lacking role 1164 are sent to noacceso.aspx with OcultarMenu=1, and the true
        /// argument ends the response so nothing below runs.
        /// </summary>
        private void setSecuritySettings()
        {
            SecurityBLL security = new SecurityBLL(SupplyTrackPage.getLoginInfo());
            if (!security.IsInRole("1164")) Response.Redirect("~/Formas/noacceso.aspx?OcultarMenu=1", true);
        }

        /// <summary>
        /// Returns true at once when Session Tipo is C. Otherwise it loads the Ubicacion entries
        /// for the user's company, culture and session IdEntidad and checks whether any has the
        /// loaded location's id. Session Tipo and IdEntidad must be set, since ToString and the int
        /// cast throw otherwise.
        /// </summary>
        private bool isAllowedLocationByUser()
        {
            if (Session["Tipo"].ToString() == "C") return true;
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            List<Ubicacion> locationsList = (List<Ubicacion>)new UbicacionBLL(login).Select(new UbicacionFinder { Culture = login.Culture, IdCompany = login.IdCompany, IdEntidad = (int)Session["IdEntidad"] });
            return locationsList.Exists(location => location.IdUbicacion == Location.IdLocation);
        }

        /// <summary>
        /// Called only on the first request; label texts and control attributes set here are kept
        /// in view state across postbacks.
        /// </summary>
        private void setControlsAttributes()
        {
            // The IsPart query value chooses between the supplier/part captions and the
            // customer/model captions.
            lblSupplierCustomerText.Text = IsPart ? Resources.SupplyTrack.Supplier : Resources.SupplyTrack.Customer;
            lblPartModelText.Text = IsPart ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model;

            // On blur, both time boxes call the client script setTime with the session culture;
            // Session Culture must be set.
            txtInitialTime.Attributes.Add("onblur", "setTime(this.id,'" + Session["Culture"].ToString() + "', false);");
            txtEndTime.Attributes.Add("onblur", "setTime(this.id,'" + Session["Culture"].ToString() + "', false);");

            // On blur, each date box passes its text, its calendar's client id, the resource date
            // format and the matching time box id to a client script.
            txtInitialDate.Attributes.Add("onblur", 
                                          "changeOboutCalendarSelectedDateAndTime(this.value," + calInitialDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "','" + txtInitialTime.ClientID + "');");
            txtEndDate.Attributes.Add("onblur", 
                                      "changeOboutCalendarSelectedDateAndTime(this.value," + calEndDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "','" + txtEndTime.ClientID + "');");

            // Both date validators show an error image whose title carries the localized
            // invalid-value text.
            mevEndDate.InvalidValueMessage = mevInitialDate.InvalidValueMessage = "<img src=\"../../Recursos/Imagenes/Campore2.gif\" class=\"ImagenError\" title=\"" + Resources.SupplyTrack.InvalidValue + "\"/>";
        }

        /// <summary>
        /// Loads the location named by the query string and then its configuration, storing each in
        /// view state only when found. A validation error is shown in lblMessages instead of being
        /// rethrown; other exceptions propagate.
        /// </summary>
        private void loadInformation()
        {
            try
            {
                RelMaxMinConfigLocation location = getRelMaxMinConfigLocation(IdRelMaxMinConfigLocation);
                if (location != null)
                {
                    Location = location;

                    lblLocation.Text = location.LocationDescription;


                    MaxMinConfig config = getMaxMinConfiguration(location.IdMaxMinConfig);
                    if (config != null)
                    {
                        Configuration = config;
                        lblSupplierCustomerData.Text = config.SupplierCustomerDescription;
                        lblPartModelData.Text = config.DescParte;
                        // The location is added after the configuration went into view state. View
                        // state holds the same object and serializes it at the end of the request,
                        // so the configuration passed to the movement query carries this location,
                        // including on postbacks.
                        config.LstLocation.Add(location);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fetches the stock movements and trend values for the configuration between the bounds,
        /// where null leaves a bound to the query, then binds them. The out list has to be a List,
        /// or the cast throws.
        /// </summary>
        private void loadInventoryBehaviorChart(MaxMinConfig configuration, DateTime? from, DateTime? to)
        {
            InventoryHistoricalMovementBLL historicalMovementsBLL = new InventoryHistoricalMovementBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                List<InventoryHistoricalMovement> lstMovements;
                IList<InventoryHistoricalMovement> lstTrendValues;
                lstMovements = (List<InventoryHistoricalMovement>)historicalMovementsBLL.SelectMaxMinHistoricalMovements(configuration, out lstTrendValues, from, to);

                createInventoryBehaviorChart(configuration, lstMovements, (List<InventoryHistoricalMovement>)lstTrendValues);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds Date as X and Stock as Y for both series and sets the Y maximum to 5% above the
        /// larger of MaximumQty and the highest stock. Example: MaximumQty 100 and a highest stock
        /// of 140 give 147; if no stock exceeds 100, the result is 105. Trend values do not raise
        /// the maximum.
        /// </summary>
        private void createInventoryBehaviorChart(MaxMinConfig configuration, List<InventoryHistoricalMovement> lstMovements, List<InventoryHistoricalMovement> lstTrendValues)
        {
            double maxStock = (double)Location.MaximumQty; //First assigned default value so it has not chart garbage on the Y axis.

            crtInventoryBehavior.Series["stock"].Points.DataBind(lstMovements, "Date", "Stock", null);
            crtInventoryBehavior.Series["trend"].Points.DataBind(lstTrendValues, "Date", "Stock", null);

            foreach (InventoryHistoricalMovement item in lstMovements)
            {
                if ((double)item.Stock > maxStock) maxStock = (double)item.Stock;
            }

            InventoryBehaviorYMaxValue = maxStock + (0.05 * maxStock);
        }

        /// <summary>
        /// Does nothing unless the location has a last release. That release's firm details, then
        /// its forecast details, are filtered to the bounds, and the same is done for its previous
        /// release when one exists. Otherwise PreviousReleaseNumber is cleared.
        /// </summary>
        private void loadReleaseInventoryChart(MaxMinConfig configuration, DateTime? from, DateTime? to)
        {
            ReleaseBLL releaseBLL;
            Release release;
            List<ReleaseDetail> lstDetailsCurrent;
            List<ReleaseDetail> lstDetailsPrevious;
            Release previousRelease = new Release();

            try
            {
                //If the last release of the location is defined.
                if (Location != null && Location.IdLastRelease > 0)
                {
                    //Selects all the details of the last release.
                    releaseBLL = new ReleaseBLL(SupplyTrackPage.getLoginInfo());
                    release = releaseBLL.Select(Location.IdLastRelease);

                    lstDetailsCurrent = new List<ReleaseDetail>();
                    // Keeps details at or after from, and at or before to unless to is
                    // DateTime.MinValue, which means no upper bound. With a null from, the lifted
                    // comparison is false for every detail, so callers pass MinValue for no lower
                    // bound.
                    lstDetailsCurrent.AddRange(((List<ReleaseDetail>)release.LstFirmDetails).FindAll(detail => (detail.Date >= from) && (to == DateTime.MinValue || detail.Date <= to)));
                    lstDetailsCurrent.AddRange(((List<ReleaseDetail>)release.LstForeCastDetails).FindAll(detail => (detail.Date >= from) && (to == DateTime.MinValue || detail.Date <= to)));


                    lstDetailsPrevious = new List<ReleaseDetail>();
                    if (release.IdPreviousRelease > 0) //If the release has a previous one is selected and the details are added to the second Series "previousEvents"
                    {
                        previousRelease = new ReleaseBLL(SupplyTrackPage.getLoginInfo()).Select(release.IdPreviousRelease);
                        lstDetailsPrevious.AddRange(((List<ReleaseDetail>)previousRelease.LstFirmDetails).FindAll(detail => (detail.Date >= from) && (to == DateTime.MinValue || detail.Date <= to)));
                        lstDetailsPrevious.AddRange(((List<ReleaseDetail>)previousRelease.LstForeCastDetails).FindAll(detail => (detail.Date >= from) && (to == DateTime.MinValue || detail.Date <= to)));
                        PreviousReleaseNumber = previousRelease.Number;
                    }
                    else PreviousReleaseNumber = string.Empty;

                    ReleaseNumber = release.Number;

                    // The grids below list every firm and forecast detail of the current release,
                    // without the date filter applied to the chart.
                    createReleaseInventoryChart(lstDetailsCurrent, lstDetailsPrevious);

                    List<ReleaseDetail> lstFirmEvents = new List<ReleaseDetail>();
                    List<ReleaseDetail> lstForecastEvents = new List<ReleaseDetail>();
                    lstFirmEvents.AddRange(release.LstFirmDetails);
                    lstForecastEvents.AddRange(release.LstForeCastDetails);

                    grdReleaseFirstEvents.DataSource = lstFirmEvents;
                    grdReleaseFirstEvents.DataBind();

                    grdReleaseForecastEvents.DataSource = lstForecastEvents;
                    grdReleaseForecastEvents.DataBind();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Binds Date and Quantity for both releases and sets the Y maximum as the stock chart
        /// does: 5% above the larger of MaximumQty and the highest quantity in either list.
        /// Example: MaximumQty 100 with quantities up to 80 gives 105.
        /// </summary>
        private void createReleaseInventoryChart(List<ReleaseDetail> lstCurrentEvents, List<ReleaseDetail> lstPreviousEvents)
        {
            double maxStock = (double)Location.MaximumQty; //First assigned default value so it has not chart garbage on the Y axis.
            List<ReleaseDetail> lstAllEvents = new List<ReleaseDetail>();

            crtReleaseInventoryLevels.Series["currentEvents"].Points.DataBind(lstCurrentEvents, "Date", "Quantity", null);
            crtReleaseInventoryLevels.Series["previousEvents"].Points.DataBind(lstPreviousEvents, "Date", "Quantity", null);

            lstAllEvents.AddRange(lstCurrentEvents);
            lstAllEvents.AddRange(lstPreviousEvents);

            foreach (ReleaseDetail item in lstAllEvents)
            {
                if ((double)item.Quantity > maxStock) maxStock = (double)item.Quantity;
            }

            ReleaseInventoryYMaxValue = maxStock + (0.05 * maxStock);
        }

        /// <summary>
        /// Returns the first location matching the query string id, with current inventory and last
        /// release requested through the finder. It returns null when nothing matches or when a
        /// validation error was shown in lblMessages.
        /// </summary>
        private RelMaxMinConfigLocation getRelMaxMinConfigLocation(int idRelMaxMinConfigLocation)
        {
            RelMaxMinConfigLocationBLL RelMaxMinConfigLocationBLL = new RelMaxMinConfigLocationBLL(SupplyTrackPage.getLoginInfo());
            List<RelMaxMinConfigLocation> locations = null;
            RelMaxMinConfigLocationFinder finder = new RelMaxMinConfigLocationFinder();

            try
            {
                finder.IdRelMaxMinConfigLocation = IdRelMaxMinConfigLocation;
                finder.WithCurrentInventory = true;
                finder.WithLastRelease = true;
                locations = (List<RelMaxMinConfigLocation>)RelMaxMinConfigLocationBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }

            return (locations != null && locations.Count > 0 ? locations[0] : null);
        }

        /// <summary>
        /// Returns the first configuration with the given id in the user's culture, or null when
        /// nothing matches or when a validation error was shown in lblMessages.
        /// </summary>
        private MaxMinConfig getMaxMinConfiguration(int idMaxMinConfig)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            MaxMinConfigBLL MaxMinConfigBLL = new MaxMinConfigBLL(login);
            List<MaxMinConfig> configuration = null;
            MaxMinConfigFinder finder = new MaxMinConfigFinder();
            try
            {
                finder.Culture = login.Culture;
                finder.IdMaxMinConfig = idMaxMinConfig;
                configuration = (List<MaxMinConfig>)MaxMinConfigBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return (configuration != null && configuration.Count > 0 ? configuration[0] : null);
        }

        /// <summary>
        /// Values follow the order of the rblChartType items, because ChartType casts the selected
        /// index.
        /// </summary>
        protected enum ChartTypes
        {
            InventoryBehavior,
            ReleaseInventory
        }
    }
}
