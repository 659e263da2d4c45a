/*
 * Builds a monthly transportation dashboard for one company: a table of totals per location and
 * operation, plus up to four charts. Every request, including postbacks, reads the radio buttons
 * and the month and year lists, fetches the accumulated data through the business layer, and
 * rebuilds the table and charts from it; on first load the query string can preset those controls.
 * Clicking a slice of the operation pie posts back through a button with the argument
 * "description,index", which explodes that slice and fills a second series with the per-location
 * totals for that operation. ViewState keeps the chosen description and slice index between
 * postbacks, and a hidden field keeps the index of the slice last exploded.
 */
#region "Libraries"

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Forms;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Forms.Constants;
using Dundas.Charting.WebControl;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Represents the Global Transportation Dashboard
    /// </summary>
    public partial class Pag_GlobalTransportationDashboard : SupplyTrackPage
    {
        #region "Properties"

        /// <summary>
        /// Gets the Type
        /// </summary>
        private char type
        {
            // Maps the radio buttons to the type code sent to the query. Anything other than Total
            // or Purchase, including no button checked, falls through to 'S'.
            get
            {
                if (rbTotal.Checked)
                    return 'T';
                else if (rbPurchase.Checked)
                    return 'P';
                else
                    return 'S';
            }
        }

        /// <summary>
        /// Gets or sets the ExplodeIndex
        /// </summary>
        protected int indexExplode
        {
            get
            {
                // A missing entry reads as -1, which btnShowDashboardType_Click treats as no slice
                // selected.
                if (this.ViewState["indexExplode"] == null)
                    return -1;
                return (int)this.ViewState["indexExplode"];
            }
            set
            {
                this.ViewState["indexExplode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the type Description
        /// </summary>
        protected string typeDescription
        {
            get
            {
                // A missing entry reads as an empty string, so no operation is selected until a
                // slice is clicked.
                if (this.ViewState["typeDescription"] == null)
                    return string.Empty;
                return (string)this.ViewState["typeDescription"].ToString();
            }
            set
            {
                this.ViewState["typeDescription"] = value;
            }
        }

        /// <summary>
        /// Gets the Date Format
        /// </summary>
        protected string Date
        {
            get
            {
                // Finds the last day of the chosen month, with SelectedIndex 0 taken as the first
                // month. For example, the second month of a leap year gives 29.
                int DaysInMonth = DateTime.DaysInMonth(int.Parse(DropDownListYear.SelectedValue), DropDownListMonth.SelectedIndex + 1);
                // The month list is bound to month names, so SelectedValue is a name. The result
                // reads as "day/month name/year". It is parsed with the current culture in
                // getTransportationAccumulated and is also placed in the drill-down links.
                return DaysInMonth.ToString() + "/" + DropDownListMonth.SelectedValue + "/" + DropDownListYear.SelectedValue;
            }
        }

        /// <summary>
        /// Gets the Global Transportation Accumulated
        /// </summary>
        protected GlobalTransportationAccumulated getTransportationAccumulated()
        {
            // Session["IdCompania"] must be set and hold an integer. A null result means the
            // business layer rejected the request with a validation exception.
            return SelectGlobalTransportation(int.Parse(Session["IdCompania"].ToString()), type, DateTime.Parse(Date));
        }

        /// <summary>
        /// Gets the row css class
        /// </summary>
        protected string AlterClass(int value)
        {

            // Even values get the normal row class and odd values the alternate one. CreateTable
            // starts counting at 1, so the first location row uses the alternate class.
            if (value % 2 == 0)
                return "GridRow_ST";
            else
                return "GridRowAlternate_ST";
        }

        #endregion


        /// <summary>
        /// This function creates the table that displays the Global Transportation Analysis
        /// </summary>
        /// <param name="objGlobalTransport">Object Global Transportation Accumulated</param>
        protected decimal CreateTable(GlobalTransportationAccumulated objGlobalTransport)
        {

            // The first row is the header: a location caption, one column per operation in
            // Operations order, then a Total column. Clearing the rows first stops a second call
            // from appending to the old table.
            TableRow tr = new TableRow();
            tblAnalysis.Rows.Clear();
            tblAnalysis.Rows.Add(tr);
            bool flag;
            decimal Valor;

            int countColor = 1;
            TableCell tcEmpty = new TableCell();
            tr.Cells.Add(tcEmpty);
            tcEmpty.Text = Resources.SupplyTrack.Location;
            tcEmpty.CssClass = "GridHeader_ST";
            tcEmpty.Width  = Unit.Pixel(80);

            foreach (var item in objGlobalTransport.Operations)
            {
                TransportAccumulated operation = item;

                TableCell subtitle = new TableCell();
                tr.Cells.Add(subtitle);
                subtitle.Text = operation.OperationDescription;
                subtitle.CssClass = "GridHeader_ST";
                subtitle.Width = Unit.Pixel(70);
                subtitle.HorizontalAlign = HorizontalAlign.Center;
            }



            TableCell cellSips = new TableCell();
            tr.Cells.Add(cellSips);
            cellSips.Text = "Total";
            cellSips.CssClass = "GridHeader_ST";
            cellSips.Width = Unit.Pixel(80);
            cellSips.HorizontalAlign = HorizontalAlign.Center;

            // Adds one row per location, with one cell per operation, in the same order as the
            // header columns.
            foreach (var subItem in objGlobalTransport.Locations)
            {
                tr = new TableRow();
                TableCell tcLocation = new TableCell();
                tblAnalysis.Rows.Add(tr);
                tr.CssClass = AlterClass(countColor);
                countColor++;
                tr.Cells.Add(tcLocation);
                tcLocation.CssClass = "Grid_ST";
                tcLocation.Text = subItem.LocationDescription;
                tcLocation.HorizontalAlign = HorizontalAlign.Left;

                foreach (var item in objGlobalTransport.Operations)
                {
                    TransportAccumulated operation = item;
                    flag = false;
                    // Scans every detail entry for this location and operation pair, matched by
                    // description text. A match adds a currency cell that links to the detail
                    // page. The flag records whether any entry matched.
                    foreach (var subItem1 in objGlobalTransport.GlobalTransport)
                    {
                        if (subItem1.LocationDescription.Equals(subItem.LocationDescription) && subItem1.OperationDescription.Equals(operation.OperationDescription))
                        {
                            HyperLink hyperLink = new HyperLink();
                            tcLocation = new TableCell();

                            hyperLink.Text = subItem1.Total.ToString("C2");
                            tcLocation.Controls.Add(hyperLink);
                            // The link carries the location id, the operation type id and the same
                            // Date string used for the query.
                            hyperLink.NavigateUrl = "Pag_Global?idLocation=" + subItem1.IdLocation.ToString() + "&idTypeOperation=" + operation.IdOperationType.ToString() + "&Date=" + Date;
                            hyperLink.CssClass = "LinkUnderline";

                            tcLocation.CssClass = "Grid_ST";
                            tcLocation.HorizontalAlign = HorizontalAlign.Right;
                            tr.Cells.Add(tcLocation);
                            flag = true;
                        }
                    }
                    // A pair with no detail entry still gets a "0.00" cell, so later cells stay
                    // under the right header column.
                    if (!flag)
                    {
                        tcLocation = new TableCell();
                        tcLocation.Text = "0.00";
                        tcLocation.CssClass = "Grid_ST";
                        tcLocation.HorizontalAlign = HorizontalAlign.Right;
                        tr.Cells.Add(tcLocation);
                    }
                }

                // The row total comes from the location object's own Total, not from adding up the
                // cells in the row.
                tcLocation = new TableCell();
                tcLocation.Text = subItem.Total.ToString("C2");
                tcLocation.CssClass = "Grid_ST";
                tcLocation.HorizontalAlign = HorizontalAlign.Right;
                tr.Cells.Add(tcLocation);

            }

            // The footer row keeps the alternating colour sequence and starts with a blank cell
            // under the location column.
            tr = new TableRow();
            tr.CssClass = AlterClass(countColor);

            TableCell tcTotal = new TableCell();
            tblAnalysis.Rows.Add(tr);
            tr.Cells.Add(tcTotal);
            tcTotal.Text = "";
            Valor = 0;
            foreach (var item in objGlobalTransport.Operations)
            {
                tcTotal = new TableCell();
                // Valor adds up the per-operation totals. For example, operations of 100 and 50
                // give a footer and return value of 150, which initTitles shows as the grand
                // total.
                Valor = Valor + item.Total;
                tcTotal.Text = item.Total.ToString("C2");
                tcTotal.CssClass = "Grid_ST";
                tcTotal.HorizontalAlign = HorizontalAlign.Right;
                tr.Cells.Add(tcTotal);
            }

            tcTotal = new TableCell();
            tcTotal.Text = Valor.ToString("C2");
            tcTotal.CssClass = "Grid_ST";
            tcTotal.HorizontalAlign = HorizontalAlign.Right;
            tr.Cells.Add(tcTotal);

            return Valor;
        }


       /// <summary>
       /// This function creates the top graph that displays the Global Transportation Analysis
       /// </summary>
       /// <param name="objGlobalTransport">Object Global Transportation Accumulated</param>
        protected void CreateGlobalGraph1(GlobalTransportationAccumulated objGlobalTransport)
        {
            DataPoint DataPoint;

            // Sums the 'S' and 'P' entries of GlobalTransportType into two pie points: sales
            // first, then purchases. The chart fills the #VALY and #PERCENT keywords in the
            // labels.
            Decimal TotalSales = SumaValues(objGlobalTransport.GlobalTransportType, 'S');
            DataPoint = new DataPoint(0, (double)TotalSales);
            DataPoint.Label = "Global Sales \n #VALY{C2} \n #PERCENT{P0}";
            DataPoint.Font = new Font("Arial", 7);
            chartGlobalTrans.Series["Serie"].Points.Add(DataPoint);

            Decimal TotalPurchases = SumaValues(objGlobalTransport.GlobalTransportType, 'P');
            DataPoint = new DataPoint(0, (double)TotalPurchases);
            DataPoint.Label = "Global Purchases \n #VALY{C2} \n #PERCENT{P0}";
            DataPoint.Font = new Font("Arial", 7);
            chartGlobalTrans.Series["Serie"].Points.Add(DataPoint);

            chartGlobalTrans.Series["Serie"]["CollectedThresholdUsePercent"] = "True";
            // Explodes the first point, which is always the sales slice because it is added first.
            chartGlobalTrans.Series["Serie"].Points[0].CustomAttributes = "Exploded=true";
            chartGlobalTrans.Series[0]["PieLabelStyle"] = "Outside";
            chartGlobalTrans.Series["Serie"].SmartLabels.Enabled = true;
            chartGlobalTrans.Series["Serie"].SmartLabels.AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.Yes;
            chartGlobalTrans.Legends["Default"].Enabled = false;
        }

        /// <summary>
        /// This function creates the second graph that displays the Global Transportation Analysis
        /// </summary>
        /// <param name="objGlobalTransport">Object Global Transportation Accumulated</param>
        protected void CreateGlobalGraph2(GlobalTransportationAccumulated objGlobalTransport)
        {
            // Removes the old series on every rebuild, since Page_Load calls this method on each
            // request.
            Series series = new Series();

            series.Palette = ChartColorPalette.Pastel;
            chartGlobalTransLocations.Series.Clear();

            DataPoint DataPoint;
            bool flag;

            foreach (var item in objGlobalTransport.Locations)
            {
                // Adds one column series per location, named after the location description.
                series = new Series();
                series.CustomAttributes = "DrawingStyle=LightToDark";
                series.ChartArea = "ChartLocations";
                series.Legend = "Default";
                series.Name = item.LocationDescription;
                series.Type = SeriesChartType.Column;
                series.BorderColor = Color.DarkSlateGray;
                chartGlobalTransLocations.Series.Add(series);

                series.Points.Clear();

                // Adds one point per operation in Operations order, with 0 where a pair has no
                // detail entry, so every location series has the same category labels on the X
                // axis.
                foreach (var item1 in objGlobalTransport.Operations)
                {
                    flag = false;
                    foreach (var item2 in objGlobalTransport.GlobalTransport)
                    {
                        if (item2.LocationDescription.Equals(item.LocationDescription) && item2.OperationDescription.Equals(item1.OperationDescription))
                        {
                            DataPoint = new DataPoint(0, (double)item2.Total);
                            DataPoint.AxisLabel = item1.OperationDescription;
                            series.Points.Add(DataPoint);
                            flag = true;
                        }
                    }
                    if (!flag)
                    {
                        DataPoint = new DataPoint(0, 0);
                        DataPoint.AxisLabel = item1.OperationDescription;
                        series.Points.Add(DataPoint);
                    }

                }


            }
            // Turns on AJAX zoom and the axis cursors so the user can zoom into the column chart.
            // The X view cannot shrink below one unit.
            chartGlobalTransLocations.AJAXZoomEnabled = true;
            chartGlobalTransLocations.ChartAreas[0].CursorX.UserEnabled = true;
            chartGlobalTransLocations.ChartAreas[0].CursorY.UserEnabled = true;
            chartGlobalTransLocations.ChartAreas[0].AxisX.View.MinSize = 1;

        }


        /// <summary>
        /// This function creates the third graph that displays the Global Transportation Analysis
        /// </summary>
        /// <param name="objGlobalTransport">Object Global Transportation Accumulated</param>
        protected void CreateGlobalGraph3(GlobalTransportationAccumulated objGlobalTransport)
        {
            DataPoint DataPoint;

            // Adds one pie point per operation, sized by that operation's total.
            foreach (var item in objGlobalTransport.Operations)
            {
                DataPoint = new DataPoint(0, (double)item.Total);

                // The point count before the add becomes the point's index in the postback
                // argument, so a click can tell which slice to explode.
                DataPoint.Href = DataPoint.Href = createTypeDrillDownCommand(item, null, chartGlobalTransType.Series["Serie"].Points.Count);
                DataPoint.ToolTip = item.OperationDescription + "\n #PERCENT{P0}";


                chartGlobalTransType.Series["Serie"].Points.Add(DataPoint);
            }
            chartGlobalTransType.Legends[0].Enabled = false;

        }

        /// <summary>
        /// This function creates the fourth graph that displays the Global Transportation Analysis
        /// </summary>
        /// <param name="objGlobalTransport">Object Global Transportation Accumulated</param>
        ///  <param name="Type">Description Operation</param>
        protected void CreateGlobalGraph4(GlobalTransportationAccumulated objGlobalTransport, string Type)
        {
            // Clears the per-location series before refilling it, so only the operations clicked
            // most recently are shown.
            chartGlobalTransType.Series["SerieLocation"].Points.Clear();
            DataPoint DataPoint;

            foreach (var item in objGlobalTransport.GlobalTransport)
            {
                // Keeps only the detail entries whose operation description matches the clicked
                // slice. The chart works out the percentage in the tooltip from these points.
                if (item.OperationDescription.Equals(Type))
                {
                    DataPoint = new DataPoint(0, (double)item.Total);

                    DataPoint.ToolTip = item.LocationDescription + "\n #PERCENT{P0} \n" + item.Total.ToString("C2");

                    chartGlobalTransType.Series["SerieLocation"].Points.Add(DataPoint);
                }
            }
            chartGlobalTransType.Legends[0].Enabled = false;
            // Uses the operation description as the title of the locations area.
            chartGlobalTransType.Titles["Locations"].Text = Type;

        }

        /// <summary>
        /// Create a Href attribute for all DataPoints.
        /// </summary>
        /// <param name="dashboardItem">DashboardItem represented by this chart section</param>
        /// <param name="seriesName">Series name</param>
        /// <param name="pointIndex">DataPoint index</param>
        private string createTypeDrillDownCommand(TransportAccumulated dashboardItem, string seriesName, int pointIndex)
        {
            // A null item gives an empty Href, so that point has no click action.
            String result = string.Empty;

            if (dashboardItem != null)
            {
                // The script posts back to btnShowDashboardType with "description,index" as the
                // event argument. btnShowDashboardType_Click splits that argument on the comma.
                result = "javascript:__doPostBack('" + btnShowDashboardType.UniqueID + "', '" + dashboardItem.OperationDescription + "," + pointIndex.ToString() + "');";
            }

            return result;
        }


        /// <summary>
        /// This function sums the values of the chart
        /// </summary>
        /// <param name="lst">Chart List</param>
        /// <param name="type">Type Chart</param>
        private Decimal SumaValues(List<TransportAccumulated> lst, char type)
        {
            // Adds up only the entries of the given type. For example, entries (S,100), (P,40) and
            // (S,10) with 'S' give 110.
            Decimal Totalsum = 0;
            foreach (var item in lst)
            {
                if (item.Type == type)
                    Totalsum = Totalsum + item.Total;
            }
            return Totalsum;
        }

        /// <summary>
        ///  This function searches the pie's slice and explodes it
        /// </summary>
        /// <param name="series">Chart Series</param>
        /// <param name="previousExplodedIndex">Previous Exploded Index</param>
        /// <param name="pointIndex">Selected Index</param>
        private void explodePieChartSector(Series series, int previousExplodedIndex, int pointIndex)
        {
            //Restoring previously exploded sector
            if (previousExplodedIndex >= 0)
                series.Points[previousExplodedIndex]["Exploded"] = "False";
            // A negative index explodes nothing. Otherwise the slice is exploded and its index is
            // saved in the hidden field, where the next postback reads it as the previous index.
            if (pointIndex >= 0)
            {
                //Exploding next sector
                series.Points[pointIndex]["Exploded"] = "True";
                hdnPreviousExplodedIndex.Value = pointIndex.ToString();
            }
        }

        /// <summary>
        /// This function initializes the combo month.
        /// </summary>
        protected void InitMonth()
        {
            // Binds month names in the current culture, so the values are names and a Month value
            // in the query string must match one of them.
            DropDownListMonth.DataSource = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;
            DropDownListMonth.DataBind();
        }


        /// <summary>
        /// Gets the Global Transportation Accumulated
        /// </summary>
        /// <param name="idCompany">company identifier</param>
        /// <param name="type">Type chart</param>
        /// <param name="date">Date Chart</param>
        private GlobalTransportationAccumulated SelectGlobalTransportation(int idCompany, char type, DateTime date)
        {
            LoginInfo MyLoginInfo = SupplyTrackPage.getLoginInfo();
            TransportAccumulatedBLL oTransportAccumulatedBLL = new TransportAccumulatedBLL(MyLoginInfo);
            TransportAccumulatedFinder Finder = new TransportAccumulatedFinder();
            Finder.IdCompany = idCompany;
            Finder.Type = type;
            Finder.Date = date;

            // A validation exception becomes a null result, which Page_Load handles by hiding the
            // dashboard. Any other exception is passed on to the caller.
            try
            {
                return oTransportAccumulatedBLL.SelectGlobalTransportation(Finder);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException)
            {
                return null;
            }

        }

        /// <summary>
        /// This function initializes the titles.
        /// </summary>
        /// <param name="total">Total Display</param>
        protected void initTitles(decimal total)
        {

            // Only the Total view shows the headline title and the grand total. The other views
            // blank both labels.
            if (type == 'T')
            {
                LblTotalTitle.InnerText = Resources.SupplyTrack.TotalTransportationTitle + " / " + DropDownListMonth.Text;
                LblTotalSubtitle.InnerText = total.ToString("C2") + " " + Resources.SupplyTrack.TotalSubTitle;
            }
            else
            {
                LblTotalTitle.InnerText = string.Empty;
                LblTotalSubtitle.InnerText = string.Empty;
            }

            LblTotalLocationTitle.InnerText = Resources.SupplyTrack.TotalLocationTitle;
            LblDetailTitle.InnerText = Resources.SupplyTrack.TotalDetailTitle;
            // The date caption uses the same month and year the data was fetched for.
            LblDate.InnerText = DropDownListMonth.Text + " " + DropDownListYear.Text + "   ";

        }


        /// <summary>
        /// This function Load Page
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // When fullscreen=1, swaps the enter and exit buttons and removes the inline
                // display style that would hide the dashboard.
                if (Request.QueryString["fullscreen"] != null && Request.QueryString["fullscreen"].Equals("1"))
                {
                    btnExitFullScreen.Visible = true;
                    btnFullScreen.Visible = false;
                    DashBoard.Style.Remove("display");
                }

                // On first load the page defaults to Total and the current month list, then
                // applies any Month, Year and Type values from the query string.
                if (!IsPostBack)
                {
                    rbTotal.Checked = true;
                    InitMonth();
                    if (Request.QueryString["Month"] != null)
                        DropDownListMonth.SelectedValue = Request.QueryString["Month"].ToString();
                    if (Request.QueryString["Year"] != null)
                        DropDownListYear.Text = Request.QueryString["year"].ToString();
                    if (Request.QueryString["Type"] != null)
                    {
                        // Only the first character of Type counts. An unknown letter leaves all
                        // three buttons unchecked, so the type property falls back to 'S'.
                        char typeAux = Request.QueryString["Type"].ToCharArray()[0];
                        rbTotal.Checked = false;
                        rbSales.Checked = false;
                        rbPurchase.Checked = false;
                        switch (typeAux)
                        {
                            case 'T':
                                rbTotal.Checked = true;
                                break;
                            case 'S':
                                rbSales.Checked = true;
                                break;
                            case 'P':
                                rbPurchase.Checked = true;
                                break;
                            default:
                                break;
                        }
                    }

                }
                // Runs on postbacks too, because rows and points added in code are rebuilt on each
                // request rather than restored from ViewState.
                decimal total;
                GlobalTransportationAccumulated accumulated = new GlobalTransportationAccumulated();
                accumulated = getTransportationAccumulated();

                // No data hides the whole dashboard container instead of drawing empty charts.
                if (accumulated == null)
                {
                    DashBoard.Style.Add("display", "none");
                }
                else
                {
                    total = CreateTable(accumulated);
                    initTitles(total);
                    CreateGlobalGraph2(accumulated);
                    CreateGlobalGraph3(accumulated);
                    // The sales and purchases pie only makes sense when both types are included,
                    // so it is drawn and shown only in the Total view.
                    if (rbTotal.Checked)
                    {
                        chartGlobalTrans.Visible = true;
                        CreateGlobalGraph1(accumulated);
                    }
                    else
                    {
                        chartGlobalTrans.Visible = false;
                    }

                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException exception)
            {
                // Shows validation errors in the message label. Other exceptions are passed on.
                lblMessages.Text = getSupplyTrackErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// This handler runs after Page_Load, so removing the display style here shows the
        /// dashboard even if Page_Load hid it during this request.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            DashBoard.Style.Remove("display");
        }

        /// <summary>
        /// This handler runs after Page_Load has rebuilt the operation pie, so the points it
        /// explodes are the ones built in this request.
        /// </summary>
        protected void btnShowDashboardType_Click(object sender, EventArgs e)
        {
            int index;
            // Reads the argument sent by the slice's __doPostBack call, for example "Freight,2".
            string parameter = Request.Params[postEventArgumentID];
            string[] parameters;
            GlobalTransportationAccumulated accumulated = new GlobalTransportationAccumulated();
            accumulated = getTransportationAccumulated();

            parameters = parameter.Split(',');
            typeDescription = parameters[0];
            // A valid index replaces the stored one. A value that does not parse keeps the last
            // index from ViewState.
            if (int.TryParse(parameters[1], out index))
                indexExplode = index;

            if (indexExplode >= 0)
            {
                // The hidden field must hold an integer, or int.Parse throws. With "Freight,2",
                // the previous slice is restored, the third slice is exploded, and the location
                // series is filled with the Freight entries.
                explodePieChartSector(chartGlobalTransType.Series["Serie"], int.Parse(hdnPreviousExplodedIndex.Value), indexExplode);
                CreateGlobalGraph4(accumulated, typeDescription);
            }

        }
    }
}
