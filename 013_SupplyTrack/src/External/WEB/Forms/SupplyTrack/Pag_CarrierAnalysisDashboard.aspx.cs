/*
 * Builds a carrier dashboard for one company, transport supplier, operation type and month from a
 * single business-layer query. On the first load, and again on each valid click of the update
 * button, the page rebuilds the filter from the controls and the session and stores it in
 * ViewState. It then passes the same query result to five loaders that fill the grids, labels and
 * charts inside the dashboard update panel. The equipment-by-route matrix is built at run time, so
 * its columns and header and footer cells are cleared and rebuilt on every load. Row-bound
 * handlers turn negative sentinel values into "--".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Drawing;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.DALC;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CarrierAnalysisDashboard : SupplyTrackPage
    {
        #region Properties
        
        /// <summary>
        /// Filter kept in ViewState so it survives postbacks; the type must therefore be
        /// serializable. A missing entry is created and stored on first read, and assigning null
        /// stores a fresh empty filter, so readers never get null.
        /// </summary>
        public TransportAccumulatedFinder CurrentFinder
        {
            get
            {
                object currentFilter = ViewState["CurrentFinder"];

                if (currentFilter == null)
                    ViewState["CurrentFinder"] = currentFilter = new TransportAccumulatedFinder();

                // The getter returns the instance held in ViewState, so setting properties on
                // CurrentFinder changes the stored filter in place.
                return (TransportAccumulatedFinder)currentFilter;
            }
            set { ViewState["CurrentFinder"] = value ?? new TransportAccumulatedFinder(); }
        }
        #endregion


        #region LoadEvents

        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are bound and defaults set only on the first request; on postbacks the
            // controls keep their own state and the update button drives reloads.
            if (!IsPostBack)
            {
                loadMonths();
                loadOperationTypes();
                seTransportSupplier.ValidateAndFill(3844);
                ddlMonths.SelectedIndex = DateTime.Now.Month;
                txtYear.Text = DateTime.Now.Year.ToString();                
                // The filter must be built before loadDashboard, which reads only CurrentFinder
                // and not the controls.
                updateCurrentFinder();                
                loadDashboard();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Validators run before this handler, so unparseable input stops here instead of
            // reaching int.Parse in updateCurrentFinder.
            if (!IsValid) return;
            updateCurrentFinder();
            loadDashboard();
        }

        protected void grdFreightBilling_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                TransportAccumulated group = e.Row.DataItem as TransportAccumulated;

                // Rows with a negative Total are the same rows loadFreightBillingCharts leaves out
                // of its totals and chart, so the grid blanks them to match.
                if (group.Total >= 0)
                {
                    // Colours the overcharge cell by sign: positive is red, negative is blue, and
                    // zero keeps the default colour.
                    if (group.Overcharges > 0)
                        e.Row.Cells[2].ForeColor = Color.Red;
                    else if (group.Overcharges < 0)
                        e.Row.Cells[2].ForeColor = Color.Blue;
                }
                else
                {
                    TableCell tbl2 = e.Row.Cells[1];
                    TableCell tbl3 = e.Row.Cells[2];
                    // Cells 1 to 3 are replaced with "--" for rows with a negative Total.
                    e.Row.Cells[3].Text = tbl3.Text = tbl2.Text = "--";
                }
            }
        }

        protected void grdFreightAnalysis_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                CarrierAnalysisFreightAnalysis group = e.Row.DataItem as CarrierAnalysisFreightAnalysis;

                // The month counts in cells 2 to 13 are -1 when loadFreightAnalysisGrid found no
                // records for that month, so such cells show "--" rather than a number.
                if (group.JanuaryOperationsCount < 0) e.Row.Cells[2].Text = "--";
                if (group.FebruaryOperationsCount < 0) e.Row.Cells[3].Text = "--";
                if (group.MarchOperationsCount < 0) e.Row.Cells[4].Text = "--";
                if (group.AprilOperationsCount < 0) e.Row.Cells[5].Text = "--";
                if (group.MayOperationsCount < 0) e.Row.Cells[6].Text = "--";
                if (group.JuneOperationsCount < 0) e.Row.Cells[7].Text = "--";
                if (group.JulyOperationsCount < 0) e.Row.Cells[8].Text = "--";
                if (group.AugustOperationsCount < 0) e.Row.Cells[9].Text = "--";
                if (group.SeptemberOperationsCount < 0) e.Row.Cells[10].Text = "--";
                if (group.OctoberOperationsCount < 0) e.Row.Cells[11].Text = "--";
                if (group.NovemberOperationsCount < 0) e.Row.Cells[12].Text = "--";
                if (group.DecemberOperationsCount < 0) e.Row.Cells[13].Text = "--";
            }
        }

        #endregion


        #region EventLoad

        private void loadOperationTypes()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatTypeOfLoadBLL bll = new CatTypeOfLoadBLL(loginInfo);
            // The operation-type choices come from the catalog in the logged-in user's culture,
            // and each item's value must be an integer for updateCurrentFinder.
            rblOperationType.DataSource = bll.Select(new CatalogFinder() { Culture = loginInfo.Culture });
            rblOperationType.DataBind();        
        }

        private void loadMonths()
        {
            // With the Gregorian calendar MonthNames has 13 entries, the last one empty, so the
            // filter leaves the 12 month names in calendar order.
            ddlMonths.DataSource = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames.Where(m => !string.IsNullOrEmpty(m));
            ddlMonths.DataBind();
        }

        private void updateCurrentFinder()
        {
            // A new filter replaces the stored one, so no values carry over from the previous
            // search. A missing company in the session becomes -1.
            CurrentFinder = new TransportAccumulatedFinder
            {
                IdCompany = int.Parse((string)Session["IdCompania"] ?? "-1")
            };

            // The date is always the first day of the month, built from the year text and the
            // selected month index.
            CurrentFinder.Date = new DateTime(int.Parse(txtYear.Text), ddlMonths.SelectedIndex, 1);
            CurrentFinder.IdTransportSupplier = seTransportSupplier.ObjectId;
            CurrentFinder.IdOperationType = int.Parse(rblOperationType.SelectedValue);
        }

        private void loadDashboard()
        {
            TransportAccumulatedBLL bll = new TransportAccumulatedBLL(getLoginInfo());
            // One query returns both the billing list and the freight-analysis list, and every
            // loader below reads from this single result.
            CarrierAnalysisAccumulated carrierAnalysis = bll.SelectCarrierAnalysis(CurrentFinder);
            loadFreightBillingCharts(carrierAnalysis);
            loadOverchargesPieChart(carrierAnalysis);
            loadFreightAnalysisGrid(carrierAnalysis);
            loadEquipmentRouteAnalysis(carrierAnalysis);
            loadCarrierPerformanceChart(carrierAnalysis);

            // The key is the current time text, so the startup script gets a new key on each
            // reload and the named client function runs after the panel updates.
            ScriptManager.RegisterStartupScript(udpDashboard, typeof(UpdatePanel), DateTime.Now.ToString(), "equalEquipmentRouteRowsHeights();", true);
        }

        private void loadCarrierPerformanceChart(CarrierAnalysisAccumulated carrierAnalysis)
        {
            Random rnd = new Random(DateTime.Now.DayOfYear + (carrierAnalysis.LstFreightBilling.Count > 0 ? carrierAnalysis.LstFreightBilling[0].IdTransportSupplier : 0));
            // Groups the freight-analysis records by date in ascending order, one point per date.
            // Required is fixed at 100, and Average uses integer division, so Required 100 with
            // FillRate 75 gives 87.
            var carrierPerformance = carrierAnalysis.LstFreightAnalysis
                                                    .GroupBy(ta => ta.Date).OrderBy(g => g.Key).Select(g => new { Date = g.Key, Required = 100, FillRate = rnd.Next(50, 100) })
                                                    .Select(x => new { Date = x.Date, Required = x.Required, FillRate = x.FillRate, Average = (x.Required + x.FillRate) / 2 });
            crtCarrierPerformance.Series["Required"].Points.DataBind(carrierPerformance.ToList(), "Date", "Required", null);
            crtCarrierPerformance.Series["FillRate"].Points.DataBind(carrierPerformance.ToList(), "Date", "FillRate", null);
            crtCarrierPerformance.Series["Average"].Points.DataBind(carrierPerformance.ToList(), "Date", "Average", null);
        }

        private void loadEquipmentRouteAnalysis(CarrierAnalysisAccumulated carrierAnalysis)
        {
            // GroupBy keeps the order in which keys first appear, and these queries are deferred.
            // Enumerating them again yields the same order, so dlRoutes, the detail rows and
            // grdRouteTotals line up row for row.
            var logisticRouteGroups = carrierAnalysis.LstFreightAnalysis.GroupBy(ta => new { LogisticRouteNumber = ta.LogisticRouteNumber, IdLogisticRoute = ta.IdLogisticRoute });
            var equipmentGroups = carrierAnalysis.LstFreightAnalysis.GroupBy(ta => new { IdEquipment = ta.IdEquipment, EquipmentName = ta.EquipmentName });
            DataTable itemsTable = new DataTable();
            int tableWidth = 0;
            // Each equipment adds three columns of 30, 30 and 80 pixels, so rowWidth is 140.
            Unit[] cellWidths = { Unit.Pixel(30), Unit.Pixel(30), Unit.Pixel(80) };                        // Total Width: 140
            int rowWidth = cellWidths.Sum(u => (int)u.Value);
                        
            dlRoutes.DataSource = logisticRouteGroups.Select(g => g.Key);
            dlRoutes.DataBind();
            // The GridView keeps dynamically added columns across postbacks. Clearing them and the
            // header and footer cells before the loop stops each update from adding another full
            // set.
            clearEquipmentRouteAnalysisDynamicColumns();
            
            foreach (var equipmentGroup in equipmentGroups)
            {
                int idEquipment = equipmentGroup.Key.IdEquipment;
                
                // Column names end with the equipment id, so each equipment gets its own three
                // columns and the BoundFields below bind to them by name.
                itemsTable.Columns.Add(new DataColumn("OperationsCount" + idEquipment, typeof(int)));
                itemsTable.Columns.Add(new DataColumn("Option" + idEquipment, typeof(int)));
                itemsTable.Columns.Add(new DataColumn("Total" + idEquipment, typeof(decimal)));               

                BoundField operationsField = new BoundField { DataField = "OperationsCount" + idEquipment };
                operationsField.ItemStyle.Width = cellWidths[0];
                grdRouteEquipmentDetail.Columns.Add(operationsField);
                
                BoundField optionField = new BoundField { DataField = "Option" + idEquipment };
                optionField.ItemStyle.Width = cellWidths[1];
                grdRouteEquipmentDetail.Columns.Add(optionField);
                
                BoundField totalField = new BoundField { DataField = "Total" + idEquipment };
                totalField.ItemStyle.Width = cellWidths[2];
                grdRouteEquipmentDetail.Columns.Add(totalField);

                // The width grows by 140 for each equipment; for example, three equipments give
                // 420 pixels.
                tableWidth += rowWidth;
                TableHeaderCell[] tableHeaderCells = cellWidths.Select(unit => new TableHeaderCell { Width = unit}).ToArray();
                tableHeaderCells[0].Text = "Qty";
                tableHeaderCells[1].Text = "Option";
                tableHeaderCells[2].Text = "Billed";
                
                // Header row 0 holds the equipment name across its three columns, and row 1 holds
                // the sub-headers.
                tblGrdRouteEquipmentDetailHeader.Rows[0].Cells.Add(new TableCell { ColumnSpan = 3, Text = equipmentGroup.Key.EquipmentName });
                tblGrdRouteEquipmentDetailHeader.Rows[1].Cells.AddRange(tableHeaderCells);
                
                TableCell[] tableCells = cellWidths.Select(unit => new TableCell { Width = unit}).ToArray();
                tableCells[0].Text = equipmentGroup.Sum(ta => ta.OperationsCount).ToString();
                // The footer shows the equipment's total operations and billed amount; the middle
                // cell stays empty.
                tableCells[2].Text = equipmentGroup.Sum(ta => ta.Total).ToString("N3");                
                tblGrdRouteEquipmentDetailFooter.Rows[0].Cells.AddRange(tableCells);
            }

            foreach(var logisitcRouteGroup in logisticRouteGroups)
            {
                ArrayList columnItems = new ArrayList();

                // Values are added in the same equipment order, and in the same count, option,
                // total order, as the columns above, because DataTable.Rows.Add maps the array by
                // position.
                foreach (var equipmentGroup in equipmentGroups)
                {
                    // A route with no records for an equipment sums to 0 for both count and total.
                    var logisticGroupEquipments = equipmentGroup.Where(ta => ta.IdLogisticRoute == logisitcRouteGroup.Key.IdLogisticRoute);
                    columnItems.Add(logisticGroupEquipments.Sum(ta => ta.OperationsCount));
                    Random rnd = new Random(DateTime.Now.Millisecond);
                    columnItems.Add(rnd.Next(0, 3));
                    columnItems.Add(logisticGroupEquipments.Sum(ta => ta.Total));
                }
                
                itemsTable.Rows.Add(columnItems.ToArray());
            }
            tblGrdRouteEquipmentDetailHeader.Width = grdRouteEquipmentDetail.Width = tblGrdRouteEquipmentDetailFooter.Width = Unit.Pixel(tableWidth);
            // 230 pixels are added for the fixed columns beside the matrix, and the result is
            // capped at 500. For example, one equipment gives 140 + 230 = 370, and two give 510,
            // which is capped to 500.
            int panelTableWidth = tableWidth + 90 + 140; //Checked Option + Route column widths
            panelTableWidth = panelTableWidth > 500 ? 500 : panelTableWidth;
            pnlGrdHdr1.Width = pnlGrdHdr2.Width = pnlGrdFtr.Width = Unit.Pixel(panelTableWidth);
            // The content panels are 17 pixels wider than the header and footer panels, and the
            // centre header cell is 14 pixels narrower.
            pnlGrdCnt.Width = pnlGrdGeneralContainer.Width = Unit.Pixel(panelTableWidth + 17);
            tdGrdHdr1Center.Style["width"] = (panelTableWidth - 14) + "px";
            grdRouteEquipmentDetail.DataSource = itemsTable;
            grdRouteEquipmentDetail.DataBind();

            // The total for each route is listed in the same order as dlRoutes, so each total sits
            // beside its route.
            grdRouteTotals.DataSource = logisticRouteGroups.Select(
                g => new
                    {
                        OperationsCount = g.Sum(ta => ta.OperationsCount),
                        Total = g.Sum(ta => ta.Total)
                    }
                    );
            grdRouteTotals.DataBind();

            lblEquipmentRouteTotalOperations.Text = logisticRouteGroups.Sum(a => a.Sum(ta => ta.OperationsCount)).ToString();
            lblEquipmentRouteTotalByRoute.Text = logisticRouteGroups.Sum(a => a.Sum(ta => ta.Total)).ToString("N3");
            var chartOperations = equipmentGroups.Select(
                eq => new
                          {
                              IdEquipment = eq.Key.IdEquipment,
                              EquipmentName = eq.Key.EquipmentName,
                              OperationsTotal = eq.Sum(ta => ta.OperationsCount)
                          });
            // Operation totals are charted for each equipment, with the equipment name as the X
            // value.
            crtEquipmentAnalysis.Series["Default"].Points.DataBind(chartOperations.ToList(), "EquipmentName", "OperationsTotal", null);
        }

        private void clearEquipmentRouteAnalysisDynamicColumns()
        {
            grdRouteEquipmentDetail.Columns.Clear();
            tblGrdRouteEquipmentDetailHeader.Rows[0].Cells.Clear();
            tblGrdRouteEquipmentDetailHeader.Rows[1].Cells.Clear();
            tblGrdRouteEquipmentDetailFooter.Rows[0].Cells.Clear();
        }

        private void loadFreightAnalysisGrid(CarrierAnalysisAccumulated carrierAnalysis)
        {
            // Groups the records by equipment and route and builds one row per pair. A month with
            // no records gets -1, which the row-bound handler shows as "--". Each average divides
            // by the operation count, or by 1 when that count is zero. For example, Total 300,
            // EstimatedTotal 250 and 3 operations give EstimatedAverage 83.33, OverchargesAverage
            // 16.67 and TotalAverage 100.
            IEnumerable<CarrierAnalysisFreightAnalysis> ifCarrierAnalysisData =
                    carrierAnalysis.LstFreightAnalysis.GroupBy(ta => new { ta.IdEquipment, ta.IdLogisticRoute, ta.EquipmentName, ta.LogisticRouteNumber }).Select(groups => new CarrierAnalysisFreightAnalysis
                                                       {
                                                           IdEquipment = groups.Key.IdEquipment,
                                                           IdLogisticRoute = groups.Key.IdLogisticRoute,
                                                           EquipmentName = groups.Key.EquipmentName,
                                                           LogisticRouteNumber = groups.Key.LogisticRouteNumber,
                                                           JanuaryOperationsCount = groups.Any(ta => ta.Date.Month == 1) ? groups.Where(ta => ta.Date.Month == 1).Sum(ta => ta.OperationsCount) : -1,
                                                           FebruaryOperationsCount = groups.Any(ta => ta.Date.Month == 2) ? groups.Where(ta => ta.Date.Month == 2).Sum(ta => ta.OperationsCount) : -1,
                                                           MarchOperationsCount = groups.Any(ta => ta.Date.Month == 3) ? groups.Where(ta => ta.Date.Month == 3).Sum(ta => ta.OperationsCount) : -1,
                                                           AprilOperationsCount = groups.Any(ta => ta.Date.Month == 4) ? groups.Where(ta => ta.Date.Month == 4).Sum(ta => ta.OperationsCount) : -1,
                                                           MayOperationsCount = groups.Any(ta => ta.Date.Month == 5) ? groups.Where(ta => ta.Date.Month == 5).Sum(ta => ta.OperationsCount) : -1,
                                                           JuneOperationsCount = groups.Any(ta => ta.Date.Month == 6) ? groups.Where(ta => ta.Date.Month == 6).Sum(ta => ta.OperationsCount) : -1,
                                                           JulyOperationsCount = groups.Any(ta => ta.Date.Month == 7) ? groups.Where(ta => ta.Date.Month == 7).Sum(ta => ta.OperationsCount) : -1,
                                                           AugustOperationsCount = groups.Any(ta => ta.Date.Month == 8) ? groups.Where(ta => ta.Date.Month == 8).Sum(ta => ta.OperationsCount) : -1,
                                                           SeptemberOperationsCount = groups.Any(ta => ta.Date.Month == 9) ? groups.Where(ta => ta.Date.Month == 9).Sum(ta => ta.OperationsCount) : -1,
                                                           OctoberOperationsCount = groups.Any(ta => ta.Date.Month == 10) ? groups.Where(ta => ta.Date.Month == 10).Sum(ta => ta.OperationsCount) : -1,
                                                           NovemberOperationsCount = groups.Any(ta => ta.Date.Month == 11) ? groups.Where(ta => ta.Date.Month == 11).Sum(ta => ta.OperationsCount) : -1,
                                                           DecemberOperationsCount = groups.Any(ta => ta.Date.Month == 12) ? groups.Where(ta => ta.Date.Month == 12).Sum(ta => ta.OperationsCount) : -1,
                                                           OperationsTotal = groups.Sum(ta => ta.OperationsCount),
                                                           EstimatedAverage = groups.Sum(ta => ta.EstimatedTotal) / (groups.Sum(ta => ta.OperationsCount) > 0 ? groups.Sum(ta => ta.OperationsCount) : 1),
                                                           OverchargesAverage = (groups.Sum(ta => ta.Total) - groups.Sum(ta => ta.EstimatedTotal)) / (groups.Sum(ta => ta.OperationsCount) > 0 ? groups.Sum(ta => ta.OperationsCount) : 1),
                                                           TotalAverage = groups.Sum(ta => ta.Total) / (groups.Sum(ta => ta.OperationsCount) > 0 ? groups.Sum(ta => ta.OperationsCount) : 1),
                                                           Total = groups.Sum(ta => ta.Total),
                                                       });
                        
            // The query is deferred, so the data binding and each Sum below run the grouping again
            // over LstFreightAnalysis.
            grdFreightAnalysis.DataSource = ifCarrierAnalysisData;
            grdFreightAnalysis.DataBind();

            int totalOperations = ifCarrierAnalysisData.Sum(g => g.JanuaryOperationsCount);
            // A month footer shows "--" unless its summed column is positive.
            lblTotalOperationsJan.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.FebruaryOperationsCount);
            lblTotalOperationsFeb.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.MarchOperationsCount);
            lblTotalOperationsMar.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.AprilOperationsCount);
            lblTotalOperationsApr.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.MayOperationsCount);
            lblTotalOperationsMay.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.JuneOperationsCount);
            lblTotalOperationsJun.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.JulyOperationsCount);
            lblTotalOperationsJul.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.AugustOperationsCount);
            lblTotalOperationsAug.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.SeptemberOperationsCount);
            lblTotalOperationsSep.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.OctoberOperationsCount);
            lblTotalOperationsOct.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.NovemberOperationsCount);
            lblTotalOperationsNov.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            totalOperations = ifCarrierAnalysisData.Sum(g => g.DecemberOperationsCount);
            lblTotalOperationsDec.Text = totalOperations > 0 ? totalOperations.ToString() : "--";
            lblTotalOperations.Text = ifCarrierAnalysisData.Sum(g => g.OperationsTotal).ToString();
            lblFreightAnalysisTotal.Text = ifCarrierAnalysisData.Sum(g => g.Total).ToString("N3");
        }

        #endregion

        #region Loaders
        private void loadFreightBillingCharts(CarrierAnalysisAccumulated carrierAnalysis)
        {
            grdFreightBilling.DataSource = carrierAnalysis.LstFreightBilling;
            grdFreightBilling.DataBind();

            // Only rows with a Total of zero or more count toward these totals and the chart; the
            // grid blanks the other rows.
            List<TransportAccumulated> notClosedWeeks = carrierAnalysis.LstFreightBilling.Where(ta => ta.Total >= 0).ToList();
            var overchargesTotal = notClosedWeeks.Sum(ta => ta.Overcharges);
            var workersTotal = notClosedWeeks.Sum(ta => ta.EstimatedTotal);
            var total = notClosedWeeks.Sum(ta => ta.Total);

            lblOverchargesTotal.Text = overchargesTotal.ToString("N3");
            // The overcharge total uses the same sign colours as the grid cells.
            if (overchargesTotal > 0)
                lblOverchargesTotal.ForeColor = Color.Red;
            else if (overchargesTotal < 0)
                lblOverchargesTotal.ForeColor = Color.Blue;

            lblEstimatedTotal.Text = workersTotal.ToString("N3");
            lblTotal.Text = total.ToString("N3");
            // Both series use the row date as the X value.
            crtFreightBilling.Series["Total"].Points.DataBind(notClosedWeeks, "Date", "Total", string.Empty);
            crtFreightBilling.Series["EstimatedTotal"].Points.DataBind(notClosedWeeks, "Date", "EstimatedTotal", string.Empty);
        }
        #endregion

        private void loadOverchargesPieChart(CarrierAnalysisAccumulated carrierAnalysis)
        {
            decimal[] totals = new decimal[2];
            string[] descriptions = new[] { Resources.SupplyTrack.Total, Resources.SupplyTrack.Overcharges };
            decimal totalTotal = 0;
            // Sums every billing row, including rows with a negative Total. The result becomes the
            // "Total" slice.
            decimal totalEstimated = carrierAnalysis.LstFreightBilling.Sum(ta => ta.Total);
            decimal totalOver = carrierAnalysis.LstFreightBilling.Sum(ta => ta.Overcharges);
            // Negative overcharges are shown as a zero slice; for example, a sum of -20 becomes 0.
            totalOver = totalOver > 0 ? totalOver : 0;

            totalTotal = totalEstimated + totalOver;

            totals[0] = totalEstimated;
            totals[1] = totalOver;

            // Binds the two labels to the two values by position: Total first, then Overcharges.
            crtOvercharges.Series["Default"].Points.DataBindXY(descriptions, new[] { totals });
        }
    }
}
