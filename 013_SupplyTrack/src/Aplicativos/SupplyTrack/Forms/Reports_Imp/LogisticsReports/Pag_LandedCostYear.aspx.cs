/*
 * Builds an annual landed-cost report for one part and year, with optional supplier and origin
 * filters. Search fetches per-cost-line monthly values, binds them to a grid with a two-level
 * header and draws one bar series per cost line. It then fetches the yearly totals into a
 * three-row summary grid, whose third row gets a button that opens a detail chart popup. The
 * monthly list is kept in ViewState so a later Export postback can write it to an .xlsx download
 * without querying again.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Drawing;
using System.Data;

using System.Collections;
using Dundas.Charting.WebControl;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LandedCostYear : SupplyTrackPage
    {
        /// <summary>
        /// Stored under the ViewState key "LstDetails"; both the getter and the setter substitute
        /// an empty list for null, so Export never iterates a null list.
        /// </summary>
        protected List<LandedCostTotalYear> LstLanded
        {
            get { return (List<LandedCostTotalYear>)(ViewState["LstDetails"] ?? new List<LandedCostTotalYear>()); }
            set { ViewState["LstDetails"] = value ?? new List<LandedCostTotalYear>(); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The title and the year list are set only on first load; ViewState keeps them on
            // postbacks.
            if (!IsPostBack)
            {
                lblTitle.InnerHtml = Resources.SupplyTrack.AnnualLandedCost;
                FillYear();
            }

        }
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Clears both the displayed text and the hidden id of each autocomplete and returns
            // the year to the "-1" placeholder.
            acPart.valueID = string.Empty;
            acPart.Text = string.Empty;
            acSupplier.valueID = string.Empty;
            acSupplier.Text = string.Empty;
            acOrigin.valueID = string.Empty;
            acOrigin.Text = string.Empty;
            ddlYear.SelectedValue = "-1";
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            LoginInfo login = getLoginInfo();
            LandedCostYearFinder finder = new LandedCostYearFinder();
            LandedCostYearBLL landedBLL = new LandedCostYearBLL(login);
            IList<LandedCostTotalYear> lstTotal = new List<LandedCostTotalYear>();
            IList<LandedCostYear> lstAveraje = new List<LandedCostYear>();

            finder.IdCompany = login.IdCompany;
            finder.IdPart = int.Parse(acPart.valueID);
            finder.Year = int.Parse(ddlYear.SelectedValue);
            // Supplier and origin are optional: a null valueID leaves that finder filter unset.
            if(acSupplier.valueID != null)
                finder.IdSupplier = int.Parse(acSupplier.valueID);
            if (acOrigin.valueID != null)
                finder.IdLocation = int.Parse(acOrigin.valueID);
            // Any culture other than "en-US" or "es-MX" leaves finder.Culture unset.
            switch (login.Culture)
            {
                case "en-US":
                    finder.Culture = "en";
                    break;
                case "es-MX":
                    finder.Culture = "es";
                    break;
            }
            lstTotal = landedBLL.GetLandedCostVarianceByYear(finder);
            // Clears the stored list first, so an empty result also leaves nothing for Export.
            LstLanded = null;
            if (lstTotal.Count > 0)
            {
                btnExport.Visible = true;
                grdLandedCost.DataSource = lstTotal;
                grdLandedCost.DataBind();
                // The "as" cast yields null if the returned list is not a List, and the setter
                // then stores an empty list.
                LstLanded = lstTotal as List<LandedCostTotalYear>;
                DataTable dt = new DataTable();
                dt.Columns.Add("Month", typeof(string));
                dt.Columns.Add("Cost", typeof(decimal));
                foreach (var item in lstTotal)
                {

                    // One table is reused for every cost line and is emptied at the start of each
                    // pass, so each series is bound to only that line's twelve month rows.
                    dt.Rows.Clear();
                    DataRow dr = dt.NewRow();
                    dr["Month"] = Resources.SupplyTrack.ShortJanuary;
                    dr["Cost"] = item.Jan;
                    dt.Rows.Add(dr);
                    DataRow dr2 = dt.NewRow();
                    dr2["Month"] = Resources.SupplyTrack.ShortFebruary;
                    dr2["Cost"] = item.Feb;
                    dt.Rows.Add(dr2);
                    DataRow dr3 = dt.NewRow();
                    dr3["Month"] = Resources.SupplyTrack.ShortMarch;
                    dr3["Cost"] = item.Mar;
                    dt.Rows.Add(dr3);
                    DataRow dr4 = dt.NewRow();
                    dr4["Month"] = Resources.SupplyTrack.ShortApril;
                    dr4["Cost"] = item.Apr;
                    dt.Rows.Add(dr4);
                    DataRow dr5 = dt.NewRow();
                    dr5["Month"] = Resources.SupplyTrack.ShortMay;
                    dr5["Cost"] = item.May;
                    dt.Rows.Add(dr5);
                    DataRow dr6 = dt.NewRow();
                    dr6["Month"] = Resources.SupplyTrack.ShortJune;
                    dr6["Cost"] = item.Jun;
                    dt.Rows.Add(dr6);
                    DataRow dr7 = dt.NewRow();
                    dr7["Month"] = Resources.SupplyTrack.ShortJuly;
                    dr7["Cost"] = item.Jul;
                    dt.Rows.Add(dr7);
                    DataRow dr8 = dt.NewRow();
                    dr8["Month"] = Resources.SupplyTrack.ShortAugust;
                    dr8["Cost"] = item.Aug;
                    dt.Rows.Add(dr8);
                    DataRow dr9 = dt.NewRow();
                    dr9["Month"] = Resources.SupplyTrack.ShortSeptember;
                    dr9["Cost"] = item.Sep;
                    dt.Rows.Add(dr9);
                    DataRow dr10 = dt.NewRow();
                    dr10["Month"] = Resources.SupplyTrack.ShortOctober;
                    dr10["Cost"] = item.Oct;
                    dt.Rows.Add(dr10);
                    DataRow dr11 = dt.NewRow();
                    dr11["Month"] = Resources.SupplyTrack.ShortNovember;
                    dr11["Cost"] = item.Nov;
                    dt.Rows.Add(dr11);
                    DataRow dr12 = dt.NewRow();
                    dr12["Month"] = Resources.SupplyTrack.ShortDecember;
                    dr12["Cost"] = item.Dec;
                    dt.Rows.Add(dr12);
                    // Each cost line becomes its own bar series named by its description, with
                    // months on one axis and costs on the other.
                    Dundas.Charting.WebControl.Series series1 = new Dundas.Charting.WebControl.Series();
                    series1.CustomAttributes = "DrawingStyle=LightToDark";
                    series1.ChartArea = "Default";
                    series1.Legend = "Default";
                    series1.Name = item.CostDescription;
                    series1.Type = Dundas.Charting.WebControl.SeriesChartType.Bar;
                    series1.BorderColor = Color.DarkSlateGray;
                    System.Collections.IEnumerable cnt = dt.Rows;
                    series1.Points.DataBind(cnt, "Month", "Cost", null);
                    chLandedCostYear.Series.Add(series1);
                }
                trCharts.Visible = true;
                #region Nuevo

                // The summary query runs with the same finder, and its first element supplies the
                // three rows: yearly total, total quantity and cost per unit.
                lstAveraje = landedBLL.GetTotalLandedCostYear(finder);
                DataTable dtAverage = new DataTable();
                dtAverage.Columns.Add("Description", typeof(string));
                dtAverage.Columns.Add("Cost", typeof(string));
                DataRow drAverage = dtAverage.NewRow();
                drAverage["Description"] = Resources.SupplyTrack.YearlyTotalCost;
                // "#,##0.00" adds thousands separators and two decimals, e.g. 12345.5 gives "$
                // 12,345.50 USD".
                drAverage["Cost"] = "$ " + lstAveraje[0].TotalCost.ToString("#,##0.00") + " USD";
                dtAverage.Rows.Add(drAverage);

                DataRow drTotalPart = dtAverage.NewRow();
                drTotalPart["Description"] = Resources.SupplyTrack.TotalPartNumberQty;
                drTotalPart["Cost"] = lstAveraje[0].TotalPart.ToString() + " " + lstAveraje[0].UmpName.ToString();
                dtAverage.Rows.Add(drTotalPart);

                DataRow drCostXPart = dtAverage.NewRow();
                drCostXPart["Description"] = Resources.SupplyTrack.CostPerUnit + " (" + lstAveraje[0].UmpName.ToString() + ")";
                drCostXPart["Cost"] = "$ " + lstAveraje[0].CostXPart.ToString("#,##0.00") + " USD";
                dtAverage.Rows.Add(drCostXPart);

                // These hidden fields are written before grdAnnualSummary.DataBind because its
                // RowDataBound handler reads them to build the popup URL.
                hdnTotalParts.Value = lstAveraje[0].TotalPart.ToString();
                hdnUnitCost.Value = lstAveraje[0].CostXPart.ToString();

                grdAnnualSummary.DataSource = dtAverage;
                grdAnnualSummary.DataBind();
                #endregion
            }
        }
        protected void FillYear()
        {
            // Lists the current year and the five before it in descending order, six entries in
            // all, then places the "(----)" placeholder with value "-1" at the top.
            int year = DateTime.Today.Year;
            int startYear = year - 5;

            for (int i = year; i >= startYear; i--)
            {
                ddlYear.Items.Add(new ListItem(i.ToString(), i.ToString()));
            }
            ddlYear.Items.Insert(0, new ListItem("(----)", "-1"));
        }


        protected void grdLandedCost_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // SortedList keeps the keys in order, so "a" through "n" set the left-to-right order
            // of the extra header cells. Each value is "text,columnSpan,rowSpan".
            SortedList Clases = new SortedList();
            // The first cell is blank and one column wide, sitting above the description column.
            Clases.Add("a", ",1,1");
            // Each month spans two columns, matching the cost and variance pair written per month
            // in the export.
            Clases.Add("b", Resources.SupplyTrack.ShortJanuary + ",2,1");
            Clases.Add("c", Resources.SupplyTrack.ShortFebruary + ",2,1");
            Clases.Add("d", Resources.SupplyTrack.ShortMarch + ",2,1");
            Clases.Add("e", Resources.SupplyTrack.ShortApril + ",2,1");
            Clases.Add("f", Resources.SupplyTrack.ShortMay + ",2,1");
            Clases.Add("g", Resources.SupplyTrack.ShortJune + ",2,1");
            Clases.Add("h", Resources.SupplyTrack.ShortJuly + ",2,1");
            Clases.Add("i", Resources.SupplyTrack.ShortAugust + ",2,1");
            Clases.Add("j", Resources.SupplyTrack.ShortSeptember + ",2,1");
            Clases.Add("k", Resources.SupplyTrack.ShortOctober + ",2,1");
            Clases.Add("l", Resources.SupplyTrack.ShortNovember + ",2,1");
            Clases.Add("m", Resources.SupplyTrack.ShortDecember + ",2,1");
            Clases.Add("n", Resources.SupplyTrack.GralAverage + ",2,1");

            // RowDataBound fires for every row, but GetMyMultiHeader acts only on the header row.
            GetMyMultiHeader(e, Clases);

        }
        public void GetMyMultiHeader(GridViewRowEventArgs e, SortedList GetCels)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                GridViewRow HeaderGridRow;
                IDictionaryEnumerator CantidadCels = GetCels.GetEnumerator();
                // A new header row is built from the list: for "Jan,2,1", Split gives
                // ["Jan","2","1"], so index 1 is the ColumnSpan of 2 and index 2 is the RowSpan of
                // 1.
                HeaderGridRow = new GridViewRow(-1, -1, DataControlRowType.Header, DataControlRowState.Normal);

                while (CantidadCels.MoveNext())
                {
                    string[] Datos = CantidadCels.Value.ToString().Split(Convert.ToChar(","));
                    TableCell HeaderCell = new TableCell();
                    HeaderCell.RowSpan = Convert.ToInt16(Datos[2].ToString());
                    HeaderCell.ColumnSpan = Convert.ToInt16(Datos[1].ToString());
                    HeaderCell.Controls.Add(new LiteralControl(Datos[0].ToString()));
                    HeaderCell.HorizontalAlign = HorizontalAlign.Center;
                    HeaderGridRow.Cells.Add(HeaderCell);
                }
                // Inserting at index 0 of the header row's parent places the grouped row above the
                // grid's own header.
                e.Row.Parent.Controls.AddAt(0, HeaderGridRow);
            }
        }
        protected void grdAnnualSummary_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The two header cells are merged into one spanning both columns, removing the
                // second.
                e.Row.Cells[0].ColumnSpan = 2;
                e.Row.Cells.RemoveAt(1);
            }
        }
        protected void grdAnnualSummary_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Button button = (Button)e.Row.Cells[0].FindControl("btnCharts");

                // Only the third data row, the cost-per-unit row, keeps its chart button; the
                // other rows hide it.
                if (e.Row.RowIndex != 2)
                {
                    button.Visible = false;
                }
                else
                {
                    // The popup URL carries the part, the year, and the total quantity and unit
                    // cost from the hidden fields, adding supplier and origin only when they were
                    // chosen.
                    string program = "window.open('Pop_LandedCostYearDetailChart.aspx?IdPart=" + acPart.valueID + "&Year=" + ddlYear.SelectedValue + "&Total=" + hdnTotalParts.Value + "&CostoUnidad=" + hdnUnitCost.Value;
                    if (acSupplier.valueID != null)
                        program += "&IdSupplier=" + acSupplier.valueID;
                    if (acOrigin.valueID != null)
                        program += "&IdOrigin=" + acOrigin.valueID;
                    // The trailing "return false" stops the button from also posting back after
                    // opening the window.
                    program += "', 'CostUnitChart', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=530'); return false;";
                    button.OnClientClick = program;

                }
            }
        }
        protected void btnExport_Click(object sender, EventArgs e)
        {
            // The file name ends in hour, minute and second with no zero padding, e.g. 9:05:07
            // gives "957".
            string name = Resources.SupplyTrack.AnnualLandedCost + "_" + ddlYear.SelectedValue + "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".xlsx";
            Brimelor.Shared.Tools.ExcelBook excelLanded = new Brimelor.Shared.Tools.ExcelBook(Brimelor.Shared.Tools.ExcelBookFormat.XLSX);
            excelLanded.CreateSheet(Resources.SupplyTrack.AnnualLandedCost);
            // Row 0 holds headers from column 1: description, then a cost and variance pair per
            // month in columns 2 to 25, then the overall average and its variance in columns 26
            // and 27.
            excelLanded.Sheets[0].SetValue(0, 1, Resources.SupplyTrack.CostDetails);
            excelLanded.Sheets[0].SetValue(0, 2, Resources.SupplyTrack.JanCost);
            excelLanded.Sheets[0].SetValue(0, 3, Resources.SupplyTrack.JanPerVar);
            excelLanded.Sheets[0].SetValue(0, 4, Resources.SupplyTrack.FebCost);
            excelLanded.Sheets[0].SetValue(0, 5, Resources.SupplyTrack.FebPerVar);
            excelLanded.Sheets[0].SetValue(0, 6, Resources.SupplyTrack.MarCost);
            excelLanded.Sheets[0].SetValue(0, 7, Resources.SupplyTrack.MarPerVar);
            excelLanded.Sheets[0].SetValue(0, 8, Resources.SupplyTrack.AprCost);
            excelLanded.Sheets[0].SetValue(0, 9, Resources.SupplyTrack.AprPerVar);
            excelLanded.Sheets[0].SetValue(0, 10, Resources.SupplyTrack.MayCost);
            excelLanded.Sheets[0].SetValue(0, 11, Resources.SupplyTrack.MayPerVar);
            excelLanded.Sheets[0].SetValue(0, 12, Resources.SupplyTrack.JunCost);
            excelLanded.Sheets[0].SetValue(0, 13, Resources.SupplyTrack.JunPerVar);
            excelLanded.Sheets[0].SetValue(0, 14, Resources.SupplyTrack.JulCost);
            excelLanded.Sheets[0].SetValue(0, 15, Resources.SupplyTrack.JulPerVar);
            excelLanded.Sheets[0].SetValue(0, 16, Resources.SupplyTrack.AugCost);
            excelLanded.Sheets[0].SetValue(0, 17, Resources.SupplyTrack.AugPerVar);
            excelLanded.Sheets[0].SetValue(0, 18, Resources.SupplyTrack.SepCost);
            excelLanded.Sheets[0].SetValue(0, 19, Resources.SupplyTrack.SepPerVar);
            excelLanded.Sheets[0].SetValue(0, 20, Resources.SupplyTrack.OctCost);
            excelLanded.Sheets[0].SetValue(0, 21, Resources.SupplyTrack.OctPerVar);
            excelLanded.Sheets[0].SetValue(0, 22, Resources.SupplyTrack.NovCost);
            excelLanded.Sheets[0].SetValue(0, 23, Resources.SupplyTrack.NovPerVar);
            excelLanded.Sheets[0].SetValue(0, 24, Resources.SupplyTrack.DecCost);
            excelLanded.Sheets[0].SetValue(0, 25, Resources.SupplyTrack.DecPerVar);
            excelLanded.Sheets[0].SetValue(0, 26, Resources.SupplyTrack.CostGralAvg);
            excelLanded.Sheets[0].SetValue(0, 27, Resources.SupplyTrack.PerVarGralAvg);
            // Data rows start at 1, below the header, in the order the grid showed them.
            int i = 1;
            foreach (LandedCostTotalYear item in LstLanded)
            {
                excelLanded.Sheets[0].SetValue(i, 1, item.CostDescription);
                excelLanded.Sheets[0].SetValue(i, 2, item.Jan);
                excelLanded.Sheets[0].SetValue(i, 3, item.JanV);
                excelLanded.Sheets[0].SetValue(i, 4, item.Feb);
                excelLanded.Sheets[0].SetValue(i, 5, item.FebV);
                excelLanded.Sheets[0].SetValue(i, 6, item.Mar);
                excelLanded.Sheets[0].SetValue(i, 7, item.MarV);
                excelLanded.Sheets[0].SetValue(i, 8, item.Apr);
                excelLanded.Sheets[0].SetValue(i, 9, item.AprV);
                excelLanded.Sheets[0].SetValue(i, 10, item.May);
                excelLanded.Sheets[0].SetValue(i, 11, item.MayV);
                excelLanded.Sheets[0].SetValue(i, 12, item.Jun);
                excelLanded.Sheets[0].SetValue(i, 13, item.JunV);
                excelLanded.Sheets[0].SetValue(i, 14, item.Jul);
                excelLanded.Sheets[0].SetValue(i, 15, item.JulV);
                excelLanded.Sheets[0].SetValue(i, 16, item.Aug);
                excelLanded.Sheets[0].SetValue(i, 17, item.AugV);
                excelLanded.Sheets[0].SetValue(i, 18, item.Sep);
                excelLanded.Sheets[0].SetValue(i, 19, item.SepV);
                excelLanded.Sheets[0].SetValue(i, 20, item.Oct);
                excelLanded.Sheets[0].SetValue(i, 21, item.OctV);
                excelLanded.Sheets[0].SetValue(i, 22, item.Nov);
                excelLanded.Sheets[0].SetValue(i, 23, item.NovV);
                excelLanded.Sheets[0].SetValue(i, 24, item.Dec);
                excelLanded.Sheets[0].SetValue(i, 25, item.DecV);
                excelLanded.Sheets[0].SetValue(i, 26, item.GralAvg);
                excelLanded.Sheets[0].SetValue(i, 27, item.AvgV);
                i++;
            }
            byte[] file = excelLanded.GetBytes();
            // The response is cleared so that only the workbook bytes, sent as an attachment,
            // reach the browser instead of the page markup.
            Response.Clear();
            Response.ClearContent();
            Response.ClearHeaders();
            Response.AddHeader("Content-Disposition", "attachment; filename=" + name);
            Response.ContentType = "application/ms_excel";
            Response.BinaryWrite(file);
            Response.Flush();
            Response.End();
            Response.Close();
        }
    }
}
