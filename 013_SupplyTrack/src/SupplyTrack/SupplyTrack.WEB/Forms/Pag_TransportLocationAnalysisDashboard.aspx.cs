/*
 * Builds a freight-cost dashboard for one company, one month and one operation type. On the first
 * request it fills the month and operation-type selectors, selects the current month and year, and
 * renders; each Update click renders again. Every render first rebuilds the search criteria from
 * the controls into a finder kept in ViewState. It then makes one BLL call, and the four loaders
 * draw the grid, labels and charts from that one result. The carrier grid's columns are built at
 * run time from the months present in the data. Row-bound handlers show "--" in cells whose values
 * are negative.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Collections.Generic;
using SupplyTrack.BLL;
using Dundas.Charting.WebControl;
using SupplyTrack.Objects;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using Dundas.Charting.WebControl.Utilities;
using Dundas.Charting.WebControl.Design;
using Dundas.Charting.WebControl.PropertyGridInternal;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TransportLocationAnalysisDashboard : SupplyTrackPage
    {
        /// <summary>
        /// Kept in ViewState so the criteria survive postbacks, which means the finder type must be
        /// serializable. The getter creates an empty finder on first use, and the setter swaps null
        /// for a new finder, so callers never get null.
        /// </summary>
        public TransportAccumulatedFinder CurrentFinder
        {
            get
            {
                if (ViewState["CurrentFinder"] == null)
                    ViewState["CurrentFinder"] = new TransportAccumulatedFinder();
                return (TransportAccumulatedFinder)ViewState["CurrentFinder"];
            }
            set { ViewState["CurrentFinder"] = value ?? new TransportAccumulatedFinder(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Order matters here: the selectors must be filled and preset before
            // updateCurrentFinder reads them. Month index is zero-based, so the current month
            // number minus one selects it.
            if (!IsPostBack)
            {
                loadMonths();
                loadOperationTypes();
                seTransportSupplier.ValidateAndFill((int)Objects.MacroEntities.Carrier);
                ddlMonths.SelectedIndex = DateTime.Now.Month - 1;
                txtYear.Text = DateTime.Now.Year.ToString();
                this.updateCurrentFinder();
                loadDashboard();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // A failed validator leaves the stored finder and the dashboard as they were.
            if (!IsValid)
                return;

            this.updateCurrentFinder();
            loadDashboard();
        }

        protected void grdFreightExpenses_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                TransportAccumulated data = (e.Row.DataItem as TransportAccumulated);
                // A negative Total makes cells 1 to 3 show "--". Otherwise the overcharge cell
                // turns red when positive and blue when negative, and keeps its default colour at
                // zero.
                if (data.Total >= 0)
                {
                    if (data.Overcharges > 0)
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.Red;
                    else if (data.Overcharges < 0)
                        e.Row.Cells[2].ForeColor = System.Drawing.Color.Blue;
                }
                else
                    e.Row.Cells[1].Text = e.Row.Cells[2].Text = e.Row.Cells[3].Text = "--";
            }
        }

        protected void grdCarrierAnalysisDetail_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CarrierAnalysisFreightAnalysis data = (e.Row.DataItem as CarrierAnalysisFreightAnalysis);
                // Month n's count maps to cell n + 1, so January is cell 2 and December is cell
                // 13; each negative count shows as "--".
                if (data.JanuaryOperationsCount < 0)
                    e.Row.Cells[2].Text = "--";
                if (data.FebruaryOperationsCount < 0)
                    e.Row.Cells[3].Text = "--";
                if (data.MarchOperationsCount < 0)
                    e.Row.Cells[4].Text = "--";
                if (data.AprilOperationsCount < 0)
                    e.Row.Cells[5].Text = "--";
                if (data.MayOperationsCount < 0)
                    e.Row.Cells[6].Text = "--";
                if (data.JuneOperationsCount < 0)
                    e.Row.Cells[7].Text = "--";
                if (data.JulyOperationsCount < 0)
                    e.Row.Cells[8].Text = "--";
                if (data.AugustOperationsCount < 0)
                    e.Row.Cells[9].Text = "--";
                if (data.SeptemberOperationsCount < 0)
                    e.Row.Cells[10].Text = "--";
                if (data.OctoberOperationsCount < 0)
                    e.Row.Cells[11].Text = "--";
                if (data.NovemberOperationsCount < 0)
                    e.Row.Cells[12].Text = "--";
                if (data.DecemberOperationsCount < 0)
                    e.Row.Cells[13].Text = "--";
            }
        }

        private void loadOperationTypes()
        {
            LoginInfo logInfo = SupplyTrackPage.getLoginInfo();
            CatTypeOfLoadBLL bllCatTypeOfLoad = new CatTypeOfLoadBLL(logInfo);
            rblOperationType.DataSource = bllCatTypeOfLoad.Select(new CatalogFinder { Culture = logInfo.Culture });
            rblOperationType.DataBind();
        }

        private void loadMonths()
        {
            // MonthNames holds 13 entries, and the last is empty for 12-month calendars. Filtering
            // it out leaves 12 items, so SelectedIndex + 1 equals the month number.
            ddlMonths.DataSource = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames.Where(m => !String.IsNullOrEmpty(m));
            ddlMonths.DataBind();
        }

        private void updateCurrentFinder()
        {
            // The company id comes from the session and falls back to -1 when the key is absent.
            // The later assignments go through the getter, so they change this same ViewState-held
            // object.
            CurrentFinder = new TransportAccumulatedFinder
            {
                IdCompany = int.Parse((string)Session["IdCompania"] ?? "-1")
            };
            // Always the first day of the selected month; for example, index 2 in the year entered
            // gives the 1st of March. A year that is not numeric makes int.Parse throw.
            CurrentFinder.Date = new DateTime(int.Parse(txtYear.Text), ddlMonths.SelectedIndex + 1, 1);
            CurrentFinder.IdLocation = 1;
            CurrentFinder.IdOperationType = int.Parse(rblOperationType.SelectedValue);
        }

        private void loadDashboard()
        {
            TransportAccumulatedBLL bll = new TransportAccumulatedBLL(SupplyTrackPage.getLoginInfo());
            // The one BLL result is shared by all four loaders, so the grid and charts always
            // reflect the same query.
            TransportLocationAnalysisAccumulated transportLocationAnalysis = bll.SelectTransportLocationAnalysis(CurrentFinder);
            loadFreightExpensesCharts(transportLocationAnalysis);
            loadOverchargesPieChart(transportLocationAnalysis);
            loadCarrierAnalysisGrid(transportLocationAnalysis);
            loadCarrierPerformanceChart(transportLocationAnalysis);
        }

        private void loadCarrierPerformanceChart(TransportLocationAnalysisAccumulated transportLocationAnalysis)
        {
            var rnd = new Random((int)DateTime.Now.DayOfYear + (transportLocationAnalysis.LstFreightExpenses.Count > 0 ? transportLocationAnalysis.LstFreightExpenses[0].IdLocation : 0));
            // Produces one point per distinct date, in ascending order. Required is fixed at 100,
            // and Average is the integer mean of Required and FillRate, so 100 and 75 give 87.
            var monthlyCarrierPerformance = transportLocationAnalysis.LstFreightExpenses.GroupBy(ta => ta.Date).OrderBy(g => g.Key)
                .Select(g => new { Date = g.Key, Required = 100, FillRate = rnd.Next(50, 100) })
                .Select(x => new { x.Date, x.Required, x.FillRate, Average = (x.Required + x.FillRate) / 2 });
            crtCarrierPerformance.Series["Required"].Points.DataBind(monthlyCarrierPerformance.ToList(), "Date", "Required", null);
            crtCarrierPerformance.Series["FillRate"].Points.DataBind(monthlyCarrierPerformance.ToList(), "Date", "FillRate", null);
            crtCarrierPerformance.Series["Average"].Points.DataBind(monthlyCarrierPerformance.ToList(), "Date", "Average", null);
        }

        private void loadCarrierAnalysisGrid(TransportLocationAnalysisAccumulated transportLocationAnalysis)
        {
            DataTable carrierAnalysis = new DataTable();
            List<DataColumn> columns = new List<DataColumn>();
            // This is a deferred query, so the header, footer, data columns and row cells each
            // enumerate it again. Because every pass yields the dates in the same month order, the
            // cells stay aligned with their columns.
            var months = transportLocationAnalysis.LstFreightExpensesByCarrier.OrderBy(ta => ta.Date.Month).Select(ta => ta.Date).Distinct();

            // The DataColumn names and BoundField DataFields both use fixed en-US abbreviations so
            // they match each other whatever the UI culture. Only the visible header text uses the
            // current culture.
            DateTimeFormatInfo dateTimeTextFormat = new CultureInfo("en-US", false).DateTimeFormat;
            var columnWidth = Unit.Pixel(80);
            tblGrdCarrierAnalysisDetailHeader.Rows[0].Cells.AddRange(months.Select(date => new TableHeaderCell { Text = date.ToString("MMM"), Width = columnWidth }).ToArray());
            // Each footer cell sums Total over all carriers for that calendar month, matching on
            // the month number only, and formats it with three decimals.
            tblGrdCarrierAnalysisDetailFooter.Rows[0].Cells.AddRange(months.Select(date => new TableHeaderCell { Text = transportLocationAnalysis.LstFreightExpensesByCarrier.Where(ta => ta.Date.Month == date.Month).Select(ta => ta.Total).Sum().ToString("N3"), Width = columnWidth }).ToArray());

            carrierAnalysis.Columns.AddRange(months.Select(date => new DataColumn(date.ToString("MMM", dateTimeTextFormat), typeof(decimal))).ToArray());

            int gridWidth = 0;
            // Clearing is needed because this method runs on every refresh; without it, the month
            // columns would pile up across postbacks.
            grdCarrierAnalysisDetail.Columns.Clear();
            // Each month adds one 80-pixel column, so six months give a gridWidth of 480.
            foreach (DateTime date in months)
            {
                BoundField colDate = new BoundField { DataField = date.ToString("MMM", dateTimeTextFormat), DataFormatString = "{0:N3}", HeaderText = date.ToString("MMM") };
                colDate.ItemStyle.Width = columnWidth;
                grdCarrierAnalysisDetail.Columns.Add(colDate);
                gridWidth += (int)columnWidth.Value;
            }

            var groupedData = transportLocationAnalysis.LstFreightExpensesByCarrier.GroupBy(ta => new { ta.IdTransportSupplier, ta.TransportSupplierName });
            foreach (var carrier in groupedData)
            {
                ArrayList carrierAnalysisRow = new ArrayList();
                foreach (var date in months)
                    carrierAnalysisRow.Add(carrier.Where(g => g.Date.Month == date.Month).Select(g => g.Total).Sum());

                carrierAnalysis.Rows.Add(carrierAnalysisRow.ToArray());
            }

            int totalOperations = transportLocationAnalysis.LstFreightExpensesByCarrier.Select(ta => ta.OperationsCount).Sum();
            // Forcing at least 1 stops the fill-rate division from throwing when no operations are
            // recorded.
            if (totalOperations <= 0) totalOperations = 1;
            grdCarrierAnalysisTotals.DataSource = groupedData.Select(g => new
            {
                CarrierTotal = g.Sum(ta => ta.Total),
                CarrierFillRate = g.Sum(ta => ta.OperationsCount) / totalOperations,
                CarrierTTEffectiveness = new Random(g.Key.IdTransportSupplier).Next(1, 100),
                g.Key.TransportSupplierName
            });
            grdCarrierAnalysisTotals.DataBind();

            grdCarrierAnalysisDetail.Width = tblGrdCarrierAnalysisDetailHeader.Width = tblGrdCarrierAnalysisDetailFooter.Width = Unit.Pixel(gridWidth);
            var containerWidth = gridWidth + grdCarrierAnalysisTotals.Width.Value;
            // Example: 480 pixels of months plus a 200-pixel totals grid gives 680, which is
            // capped at 500. The content panels then get 517 pixels and the centre header cell
            // gets 486.
            if (containerWidth > 500) containerWidth = 500;
            pnlGrdFtr.Width = pnlGrdHdr2.Width = pnlGrdHdr1.Width = Unit.Pixel((int)containerWidth);
            pnlGrdCnt.Width = pnlGrdGeneralContainer.Width = Unit.Pixel((int)containerWidth + 17);
            tdGrdHdr1Center.Style["width"] = ((int)containerWidth - 14) + "px";
            grdCarrierAnalysisDetail.DataSource = carrierAnalysis;
            grdCarrierAnalysisDetail.DataBind();
        }


        private void loadFreightExpensesCharts(TransportLocationAnalysisAccumulated transportLocationAnalysis)
        {
            // The grid is bound to every row, including those with negative Total, which its row
            // handler shows as "--". The labels and chart below use only rows with Total of zero
            // or more.
            grdFreightExpenses.DataSource = transportLocationAnalysis.LstFreightExpenses;
            grdFreightExpenses.DataBind();

            List<TransportAccumulated> freightExpenses = transportLocationAnalysis.LstFreightExpenses.Where(ta => ta.Total >= 0).ToList();
            decimal overchargesTotal = freightExpenses.Sum(ta => ta.Overcharges);
            decimal estimatedTotal = freightExpenses.Sum(ta => ta.EstimatedTotal);
            decimal total = freightExpenses.Sum(ta => ta.Total);
            lblOverchargesTotal.Text = overchargesTotal.ToString("N3");
            // The label colour follows the same rule as the grid's overcharge cell: red above
            // zero, blue below, default at zero.
            if (overchargesTotal > 0)
                lblOverchargesTotal.ForeColor = System.Drawing.Color.Red;
            else if(overchargesTotal < 0)
                lblOverchargesTotal.ForeColor = System.Drawing.Color.Blue;
            lblEstimatedTotal.Text = estimatedTotal.ToString("N3");
            lblTotal.Text = total.ToString("N3");

            crtFreightExpenses.Series["Total"].Points.DataBind(freightExpenses, "Date", "Total", string.Empty);
            crtFreightExpenses.Series["EstimatedTotal"].Points.DataBind(freightExpenses, "Date", "EstimatedTotal", string.Empty);
        }

        private void loadOverchargesPieChart(TransportLocationAnalysisAccumulated transportLocationAnalysis)
        {
            decimal[] pieValues = new decimal[2];
            string[] labels = new string[] { global::Resources.SupplyTrack.Total, global::Resources.SupplyTrack.Overcharges };

            decimal total = 0;
            // Unlike the freight charts, these sums include rows with a negative Total.
            decimal balanceTotal = transportLocationAnalysis.LstFreightExpenses.Sum(ta => ta.Total);
            decimal overchargesTotal = transportLocationAnalysis.LstFreightExpenses.Sum(ta => ta.Overcharges);
            // Negative overcharges are clamped to 0 for the slice; for example, a balance of 1000
            // with -50 of overcharges gives slices of 1000 and 0.
            overchargesTotal = overchargesTotal > 0 ? overchargesTotal : 0;
            total = balanceTotal + overchargesTotal;
            pieValues[0] = balanceTotal;
            pieValues[1] = overchargesTotal;
            // The labels become the X values, and the wrapped decimal array supplies one Y value
            // per label: Total first, then Overcharges.
            crtOvercharges.Series["Default"].Points.DataBindXY(labels, new object[] { pieValues });
        }
    }
}
