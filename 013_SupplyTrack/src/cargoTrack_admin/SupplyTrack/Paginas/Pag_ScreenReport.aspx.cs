/*
 * Shows a report that an earlier page has prepared in session state, as a data grid and, when the
 * data carries one, a chart with a summary table. On first load Page_Load takes the DataSet,
 * titles and report id out of the session and copies them into static fields. It then binds the
 * grid and, for report 69, fills the account header rows. grdReport_RowDataBound relabels, hides,
 * aligns and colours cells using two XML configuration files and the resource sets. loadGraph runs
 * on every request and rebuilds the chart from the stored DataSet.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Data;
using System.Web;
using MELTEMEX.SupplyTrack.Clases;
using Dundas.Charting.WebControl;
using Resources;
using SupplyTrack.Formas;

namespace SupplyTrack.Formas
{
    public class Pag_ScreenReport : SupplyTrackPage
    {
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Label lbRankDate;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvImage;
        protected System.Web.UI.HtmlControls.HtmlImage image;
        protected HtmlTableRow trHeader;
        protected HtmlTableRow trHeaderField1;
        protected HtmlTableCell tdHeaderField1;
        protected Label lblHeaderField1;
        protected HtmlTableCell tdValueHeaderField1;
        protected Label lblValueHeaderField1;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHeaderField2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField2;
        protected System.Web.UI.WebControls.Label lblHeaderField2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField2;
        protected System.Web.UI.WebControls.Label lblValueHeaderField2;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHeaderField3;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField3;
        protected System.Web.UI.WebControls.Label lblHeaderField3;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField3;
        protected System.Web.UI.WebControls.Label lblValueHeaderField3;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHeaderField4;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField4;
        protected System.Web.UI.WebControls.Label lblHeaderField4;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField4;
        protected System.Web.UI.WebControls.Label lblValueHeaderField4;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHeaderField5;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField5;
        protected System.Web.UI.WebControls.Label lblHeaderField5;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField5;
        protected System.Web.UI.WebControls.Label lblValueHeaderField5;
        protected System.Web.UI.HtmlControls.HtmlTableRow trHeaderField6and7;
        protected System.Web.UI.HtmlControls.HtmlTable tableField6and7;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField6;
        protected System.Web.UI.WebControls.Label lblHeaderField6;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField6;
        protected System.Web.UI.WebControls.Label lblValueHeaderField6;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdHeaderField7;
        protected System.Web.UI.WebControls.Label lblHeaderField7;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdValueHeaderField7;
        protected System.Web.UI.WebControls.Label lblValueHeaderField7;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvGraph;
        protected HtmlTable tblGraphData;
        protected GridView grdGraphData;
        protected Dundas.Charting.WebControl.Chart chartReport;
        protected System.Web.UI.WebControls.Panel pnlGridView;
        protected System.Web.UI.WebControls.GridView grdReport;
        /// <summary>
        /// These static fields keep the session values read on first load, so postbacks (paging,
        /// chart rebuilds) can still reach them after the session entries have been removed.
        /// </summary>
        protected static string reporte;
        protected static string idReporte;
        protected static string[] array;
        protected static DataSet ds;
        protected static string graphType;
        protected static string titleGraph;
        protected static string titleTable;
        /// <summary>
        /// Running total of the graph table's value column. It starts at zero for each page
        /// instance and is added to as grdGraphData binds its data rows.
        /// </summary>
        private decimal subTotal;
        /// <summary>
        /// Label mappings for the current report. They are loaded while the header row binds and
        /// read again for each later header cell.
        /// </summary>
        protected static System.Data.DataRow[] draColumns = null;

        /// <summary>
        /// The first load reads and binds everything; later postbacks skip all of that and only
        /// rebuild the chart.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["Parameter"] != null)
                {
                    // int.Parse throws if Parameter is not numeric. A number other than 1–3 leaves
                    // image.Src unchanged, but the image div is still made visible.
                    switch(int.Parse(Request.QueryString["Parameter"].ToString()))
                    {
                        case 1:  image.Src = "../Recursos/Imagenes/1.jpg";
                            break;
                        case 2:  image.Src = "../Recursos/Imagenes/2.jpg";
                            break;
                        case 3:  image.Src = "../Recursos/Imagenes/3.jpg";
                            break;
                    }
                    
                    dvImage.Visible = true;
                }

                // Each session entry is removed once it has been read, so the values exist only in
                // the static fields from here on.
                ds = (DataSet)Session["consulta"];
                Session.Remove("consulta");

                reporte = (string)Session["nombreReporte"];
                Session.Remove("nombreReporte");

                DataRow[] dr = (DataRow[])Session["header"];
                Session.Remove("header");

                idReporte = (string)Session["idReporte"];
                Session.Remove("idReporte");

                graphType = (string)Session["graphType"];
                Session.Remove("graphType");

                titleGraph = (string)Session["titleGraph"];
                Session.Remove("titleGraph");

                titleTable = (string)Session["titleTable"];
                Session.Remove("titleTable");
                
                // The grid must be bound after idReporte is set, because loadGrdReport and the
                // row-binding handler branch on it.
                loadGrdReport(ds);

                lblTitulo.Text = reporte;
                
                // The date range label appears only when both dates exist and neither is an empty
                // string.
                if (Session["StartDate"] != null && Session["EndDate"] != null)
                {
                    if (Session["StartDate"].ToString() != string.Empty && Session["EndDate"].ToString() != string.Empty)
                        lbRankDate.Text = Resources.SupplyTrack.StartDate + ":  " + Session["StartDate"].ToString() + "  " + Resources.SupplyTrack.To + "  " + Resources.SupplyTrack.EndDate + ":  " + Session["EndDate"].ToString();
                }

                if (idReporte == "62") //InvoicesPaidByProvider-Bank
                    pnlGridView.Width = Unit.Percentage(100);

                if (idReporte == "69")
                    ReportHeaderStatementOfAccount();
            }

            // This runs outside the IsPostBack check, so the chart points are cleared and added
            // again from the static DataSet on every request.
            loadGraph();
        }

        /// <summary>
        /// Fills the header block for report 69 from optional session values. A field with no
        /// session entry keeps its row hidden. The two balances are shown only as a pair: if either
        /// one is missing, neither is shown.
        /// </summary>
        protected void ReportHeaderStatementOfAccount()
        {
            trHeader.Visible = true;

            if (Session["AgenteAduanal"] != null)
                HeaderField(1, Resources.SupplyTrack.CustomsBroker, Session["AgenteAduanal"].ToString(), "15%", "85%");

            if (Session["NumeroCuenta"] != null)
                HeaderField(2, Resources.SupplyTrack.AccountNumber, Session["NumeroCuenta"].ToString(), "15%", "85%");

            if (Session["Banco"] != null)
                HeaderField(3, Resources.SupplyTrack.Bank, Session["Banco"].ToString(), "15%", "85%");

            if (Session["Sucursal"] != null)
                HeaderField(4, Resources.SupplyTrack.Branch, Session["Sucursal"].ToString(), "15%", "85%");

            if (Session["Moneda"] != null)
                HeaderField(5, Resources.SupplyTrack.Currency, Session["Moneda"].ToString(), "15%", "85%");

            if (Session["SaldoInicial"] != null && Session["SaldoFinal"] != null)
            {
                HeaderField(6, Resources.SupplyTrack.OpeningBalance, Session["SaldoInicial"].ToString(), "40%", "60%");
                HeaderField(7, Resources.SupplyTrack.FinalBalance, Session["SaldoFinal"].ToString(), "40%", "60%");
                tableField6and7.Width = "50%";
                trHeaderField6and7.Visible = true;
            }
        }

        /// <summary>
        /// Copies a label and value into header slot numField and sets the column widths, for
        /// example "15%"/"85%". Slots 1–5 make their own row visible. Slots 6 and 7 share one row,
        /// which the caller shows. Any other number changes nothing.
        /// </summary>
        protected void HeaderField(int numField, string strHeader, string strValue, string widthHeader, string widthValueHeader)
        {
            switch (numField)
            {
                case 1:
                    lblHeaderField1.Text = strHeader;
                    lblValueHeaderField1.Text = strValue;
                    trHeaderField1.Visible = true;
                    tdHeaderField1.Width = widthHeader;
                    tdValueHeaderField1.Width = widthValueHeader;
                    break;
                case 2:
                    lblHeaderField2.Text = strHeader;
                    lblValueHeaderField2.Text = strValue;
                    trHeaderField2.Visible = true;
                    tdHeaderField2.Width = widthHeader;
                    tdValueHeaderField2.Width = widthValueHeader;
                    break;
                case 3:
                    lblHeaderField3.Text = strHeader;
                    lblValueHeaderField3.Text = strValue;
                    trHeaderField3.Visible = true;
                    tdHeaderField3.Width = widthHeader;
                    tdValueHeaderField3.Width = widthValueHeader;
                    break;
                case 4:
                    lblHeaderField4.Text = strHeader;
                    lblValueHeaderField4.Text = strValue;
                    trHeaderField4.Visible = true;
                    tdHeaderField4.Width = widthHeader;
                    tdValueHeaderField4.Width = widthValueHeader;
                    break;
                case 5:
                    lblHeaderField5.Text = strHeader;
                    lblValueHeaderField5.Text = strValue;
                    trHeaderField5.Visible = true;
                    tdHeaderField5.Width = widthHeader;
                    tdValueHeaderField5.Width = widthValueHeader;
                    break;
                case 6:
                    lblHeaderField6.Text = strHeader;
                    lblValueHeaderField6.Text = strValue;
                    tdHeaderField6.Width = widthHeader;
                    tdValueHeaderField6.Width = widthValueHeader;
                    break;
                case 7:
                    lblHeaderField7.Text = strHeader;
                    lblValueHeaderField7.Text = strValue;
                    tdHeaderField7.Width = widthHeader;
                    tdValueHeaderField7.Width = widthValueHeader;
                    break;
            }
        }

        /// <summary>
        /// Chooses which table feeds the grid. With two or more tables the grid gets table 1,
        /// otherwise table 0. For example, with three tables the grid shows table 1 and loadGraph
        /// uses table 2. With exactly two tables, both use table 1.
        /// </summary>
        protected void loadGrdReport(DataSet ds)
        {
            // Report 86 keeps automatic table layout and lets rows wrap. Every other report uses a
            // fixed layout, so the pixel widths set on header cells take effect.
            if (idReporte != "86")
                grdReport.Attributes.Add("style", "table-layout:fixed");

            if (idReporte == "86")
                grdReport.RowStyle.Wrap = true;
            
            if (ds.Tables.Count > 1)
                grdReport.DataSource = ds.Tables[1];
            else
                grdReport.DataSource = ds.Tables[0];

            grdReport.DataBind();
        }

        /// <summary>
        /// Paging rebinds from the static DataSet, because the session copy is already gone by
        /// then.
        /// </summary>
        protected void grdReport_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            grdReport.PageIndex = e.NewPageIndex;
            loadGrdReport(ds);
        }

        /// <summary>
        /// Runs once for each grid row. The header row builds a list of "cellIndex/type&amp;"
        /// entries from the report configuration. Data rows then use that list to align cells. Both
        /// XML files are read again on every call.
        /// </summary>
        protected void grdReport_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                GridViewRow row = e.Row;
                LinkButton link;

                string strAttribute = string.Empty;
                string pathReportConfig = "~/Recursos/XmlConfiguracionReportes.xml";

                clsObtenDS odsReportConfig = new clsObtenDS();
                DataSet dsReportConfig = odsReportConfig.LeerXMLEnDataSet(Server.MapPath(pathReportConfig));
                // These are the configuration rows for the current report. Each one gives a header
                // text (Column), a pixel width and a data type.
                DataRow[] drReportConfig = dsReportConfig.Tables[0].Select("IdReport='" + idReporte.ToString() + "'");

                if (row.RowType == DataControlRowType.Header)
                {
                    string pathLabelConfig = string.Empty;
                    // The label file is chosen from the first two letters of the culture. "es"
                    // loads the Spanish file, and any other culture loads the English file.
                    // Substring throws if the culture is shorter than two characters.
                    string cultureFull = Session["culture"].ToString().Substring(0, 2);

                    if (cultureFull == "es")
                        pathLabelConfig = "~/Recursos/XmlEtiquetasReportesEs.xml";
                    else
                        pathLabelConfig = "~/Recursos/XmlEtiquetasReportesEn.xml";

                    clsObtenDS odsLabelConfig = new clsObtenDS();
                    DataSet dsLabelConfig = odsLabelConfig.LeerXMLEnDataSet(Server.MapPath(pathLabelConfig));
                    draColumns = dsLabelConfig.Tables[0].Select("IdReporte='" + idReporte.ToString() + "'");
                    
                    foreach (TableCell tc in row.Cells)
                    {
                        // Widths, type entries and XML labels are applied only when the report has
                        // configuration rows.
                        if (drReportConfig.Length > 0)
                        {
                            foreach (DataRow dr in drReportConfig)
                            {
                                if (tc.Text == dr["Column"].ToString())
                                {
                                    int width = int.Parse(dr["Width"].ToString());
                                    tc.Width = Unit.Pixel(width);
                                    // For example, a configured column at cell index 2 with Type
                                    // "date" appends "2/date&".
                                    strAttribute = strAttribute + row.Cells.GetCellIndex(tc) + "/" + dr["Type"] + "&";
                                }

                                if (idReporte == "63") //Invoices without arrivel (arrival date less than today's date (getdate())
                                {
                                    string daySend = tc.Text;
                                    // For report 63 the header text is also compared without its
                                    // first character. A header "xDays" therefore matches the
                                    // configured column "Days".
                                    if (dr["Column"].ToString() == daySend.Substring(1))
                                    {
                                        tc.Width = Unit.Pixel(int.Parse(dr["Width"].ToString()));
                                        strAttribute = strAttribute + row.Cells.GetCellIndex(tc) + "/" + dr["Type"] + "&";
                                    }
                                }
                            }

                            // This relabelling uses the same cell that was just matched for width,
                            // so width and type matching must happen before Parametro is replaced
                            // by Descripcion.
                            foreach (DataRow dr in draColumns)
                            {
                                if (tc.Text == dr["Parametro"].ToString())
                                    tc.Text = dr["Descripcion"].ToString();
                            }
                        }

                        // The balance columns for report 69 are hidden here by their raw names.
                        // The data rows hide the matching cells by position (9 and 10).
                        if (idReporte == "69")
                        {
                            if (tc.Text == "SaldoInicial") tc.Visible = false;
                            if (tc.Text == "SaldoFinal") tc.Visible = false;
                        }

                        // This is reassigned after each cell. Because the header binds before any
                        // data row, array ends up holding every entry from the whole header, and a
                        // trailing empty string is left by the final '&'.
                        array = strAttribute.Split('&');

                        // A header starting with "#" marks a hidden column. In data rows such a
                        // column carries the link target for a following "$" cell.
                        if (tc.Text.StartsWith("#"))
                        {
                            tc.Visible = false;
                        }
                        else
                        {
                            if (tc.Text == "NumOrdenCompra")
                                tc.Text = Resources.SupplyTrack.PurchaseOrderNo;

                            if (tc.Text == "Tipo")
                                tc.Text = Resources.SupplyTrack.Type;

                            if (tc.Text == "FechaCreacion")
                                tc.Text = Resources.SupplyTrack.CreatedDate;

                            if (tc.Text == "FechaEntrega")
                                tc.Text = Resources.SupplyTrack.DeliveryDate;

                            if (tc.Text == "Activo")
                                tc.Text = Resources.SupplyTrack.Active;

                            if (tc.Text == "Proveedor")
                                tc.Text = Resources.SupplyTrack.Supplier;

                            if (tc.Text == "Clasification")
                                tc.Text = Resources.SupplyTrack.Classification;

                            if (tc.Text == "Login")
                                tc.Text = Resources.SupplyTrack.User;

                            if (tc.Text == "NumeroProveedor")
                                tc.Text = Resources.SupplyTrack.SupplierNumber;

                            if (tc.Text == "Concepto")
                                tc.Text = Resources.SupplyTrack.Concept;

                            // If a header has no fixed translation above, it is looked up first in
                            // the resource set named by the AppStrings setting, then in the global
                            // SupplyTrack resources. If neither has it, the text stays as it is.
                            if (tc.Text == "SaldoAcomulado")
                                tc.Text = Resources.SupplyTrack.BalanceAccumulated;

                            else
                            {
                                //Code to display columns according to the resource set named in AppStrings
                                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                                if (rm.GetString(tc.Text) != null)
                                    tc.Text = rm.GetString(tc.Text);
                                //End code to display columns according to the resource set named in AppStrings
                                else
                                {
                                    //Code to display columns according to the App_GlobalResources 
                                    System.Resources.ResourceManager rc = new System.Resources.ResourceManager("Resources.SupplyTrack", typeof(Resources.SupplyTrack).Assembly);
                                    string ColumnHeaderName = rc.GetString(tc.Text);
                                    if (!string.IsNullOrEmpty(ColumnHeaderName))
                                    {
                                        tc.Text = ColumnHeaderName;
                                    }
                                    //End code to display columns according to the App_GlobalResources 
                                }
                            }
                        }
                        
                        // Columns whose header starts with "%" are hidden. The only exception is
                        // report 26, where "%Real" and "%Asignado" stay visible.
                        if (tc.Text.StartsWith("%"))
                        {
                            //Exclusive for report 26, show columns called "%Real" and "%Asignado".
                            if (idReporte == "26" && (tc.Text == "%Real" || tc.Text == "%Asignado"))
                                tc.Visible = true;
                            else
                                tc.Visible = false;
                        }
                    }
                }

                // osController mirrors the current cell's position, so a link can be added to the
                // matching control. It is incremented before the checks so that it stays in step
                // even for cells that are skipped.
                int osController = -1;
                string sRow = string.Empty;
                if (row.RowType == DataControlRowType.DataRow)
                {
                    foreach (TableCell tc in row.Cells)
                    {
                        osController++;
                        // The "#" cell's decoded text becomes the link target. sRow is kept across
                        // cells, so a "$" cell uses the nearest "#" cell to its left in the same
                        // row, or an empty string if there is none.
                        if (tc.Text.StartsWith("#"))
                        {
                            sRow = Server.HtmlDecode(tc.Text.TrimStart('#'));
                            tc.Visible = false;
                        }
                        else if (tc.Text.StartsWith("$"))
                        {
                            link = new LinkButton();
                            string strText = tc.Text.TrimStart('$');
                            link.Text = strText;
                            link.CssClass = "LinkUnderline";

                            // Opens the target in a sized pop-up window. The closing "return
                            // false" stops the LinkButton from posting back.
                            link.OnClientClick = "javascript:my_window=window.open('" + sRow + "'" + "," + "null" + "," + "'" + "width=900,height=450,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes" + "');my_window.focus();return false;";
                            row.Controls[osController].Controls.Add(link);
                        }
                        else if (tc.Text.StartsWith("%"))
                        {
                            tc.Visible = false;
                            tc.Text = tc.Text.TrimStart('%');
                        }
                        else
                        {
                            // Matches header entries to this cell by their index prefix. The
                            // entry's type picks the alignment: "string" is left, "date" is
                            // centred, and "decimal" or "int" is right. Any other type leaves the
                            // alignment unchanged.
                            foreach (string pair in array)
                            {
                                if (pair.StartsWith(row.Cells.GetCellIndex(tc).ToString()))
                                {
                                    string[] array1 = pair.Split('/');
                                    int numberColumn = int.Parse(array1[0].ToString());
                                    string dataType = array1[1].ToString();
                                    if (dataType.Equals("string"))
                                        row.Cells[numberColumn].HorizontalAlign = HorizontalAlign.Left;
                                    else if (dataType.Equals("date"))
                                        row.Cells[numberColumn].HorizontalAlign = HorizontalAlign.Center;
                                    else if (dataType.Equals("decimal")||dataType.Equals("int"))
                                        row.Cells[numberColumn].HorizontalAlign = HorizontalAlign.Right;
                                }
                            }
                        }
                    }

                    // Cells 6 and 7 must parse as decimals. For example, 85 against 80 turns the
                    // first value red, while 80 against 85 leaves it unchanged.
                    if (idReporte == "26")//Compliance - Percentage Status
                    {
                        decimal percentReal = decimal.Parse(row.Cells[6].Text);
                        decimal percentAssigned = decimal.Parse(row.Cells[7].Text);
                        if(percentReal>percentAssigned)
                            row.Cells[6].ForeColor = Color.Red;
                    }

                    if (idReporte == "69")//Statement Of Account Report
                    {
                        row.Cells[9].Visible = false;
                        row.Cells[10].Visible = false;
                    }

                    // Row processing is chosen by the report title in either language, so both the
                    // English and the Spanish titles are listed.
                    switch (reporte)
                    {
                        case "Late Early" :
                        case "Embarques Atrasados/Adelantados" :
                            ProcessRowLateEarly(row);
                            break;

                        case "Invoice Without Transport Document" : 
                        case "Facturas sin documento de transporte" : 
                            ProcessRowInvoiceWithoutBL(row);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the chart from table 2 when there are three or more tables, or from table 1 when
        /// there are exactly two. The table needs "Value" and "SerieName" columns and at least one
        /// row, otherwise the graph area stays hidden.
        /// </summary>
        protected void loadGraph()
        {
            if (ds.Tables.Count > 1)
            {
                DataTable dtGraph = new DataTable();
                
                if (ds.Tables.Count > 2)
                    dtGraph = ds.Tables[2];
                else
                    dtGraph = ds.Tables[1];

                if (dtGraph.Columns.Contains("Value") && dtGraph.Columns.Contains("SerieName"))
                {
                    if (dtGraph.Rows.Count > 0)
                    {
                        grdGraphData.DataSource = dtGraph;
                        grdGraphData.DataBind();

                        dvGraph.Visible = true;
                        chartReport.Titles[0].Text = titleGraph;
                        chartReport.Series["Serie"].Points.Clear();

                        DataPoint point;
                        int graphTypeInt = int.Parse(graphType);
                        Dundas.Charting.WebControl.SeriesChartType _seriesChartType = (Dundas.Charting.WebControl.SeriesChartType)default(int);
                        // graphType is used as a position in the Enum.GetValues order of
                        // SeriesChartType, not as the enum's numeric value. For example, "0"
                        // selects the first member in that list. An index out of range throws.
                        _seriesChartType = (Dundas.Charting.WebControl.SeriesChartType)System.Enum.GetValues(typeof(Dundas.Charting.WebControl.SeriesChartType)).GetValue(graphTypeInt);
                        chartReport.Series["Serie"].Type = _seriesChartType;
                        foreach (DataRow dr in dtGraph.Rows)
                        {
                            // A leading "$" is removed before the value is given to the point.
                            if (dr["Value"].ToString().StartsWith("$"))
                            {
                                string strValueSend = dr["Value"].ToString().TrimStart('$');
                                point = new DataPoint(0, strValueSend);
                                point.ToolTip = "#PERCENT{P0}" + "\n" + strValueSend;
                            }
                            else
                                point = new DataPoint(0, dr["Value"].ToString());

                            point.ToolTip = "#PERCENT{P0}" + "\n" + dr["Value"].ToString();
                            // The row's series name becomes the legend entry, and the point label
                            // shows the percentage keyword.
                            point.LegendText = dr["SerieName"].ToString();
                            point.Label = "#PERCENT{P0}";
                            chartReport.Series["Serie"].Points.Add(point);
                        }   
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the header cells of the graph table with one cell that spans every column and
        /// shows titleTable.
        /// </summary>
        protected void grdGraphData_RowCreated(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvr = e.Row;
            if (gvr.RowType == DataControlRowType.Header)
            {
                TableCell tc = new TableCell();
                tc.ColumnSpan = gvr.Cells.Count;

                gvr.Cells.Clear();
                tc.Text = titleTable;
                gvr.Cells.Add(tc);
            }
        }

        /// <summary>
        /// Column 1 of each data row must parse as a decimal, which is added to subTotal. The
        /// footer then shows the sum. For example, 10.5 and 4.5 give "$15.0" after the Total label.
        /// </summary>
        protected void grdGraphData_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gvr = e.Row;
            if (gvr.RowType == DataControlRowType.DataRow)
            {
                gvr.Cells[0].HorizontalAlign = HorizontalAlign.Left;
                gvr.Cells[1].HorizontalAlign = HorizontalAlign.Right;
                subTotal += decimal.Parse(gvr.Cells[1].Text);
            }

            if (gvr.RowType == DataControlRowType.Footer)
            {
                gvr.Cells[1].Text = Resources.SupplyTrack.Total + " $" + subTotal.ToString();
                gvr.Cells[1].HorizontalAlign = HorizontalAlign.Right;
            }
        }

        /// <summary>
        /// The last cell is read as a whole number, and any positive value is shown in red. Text
        /// that is not a number, or that is zero or less, leaves the cell unchanged.
        /// </summary>
        protected void ProcessRowInvoiceWithoutBL(GridViewRow row)
        {
            string strDaySend = row.Cells[row.Cells.Count - 1].Text;
            int dayasSend;
            if (int.TryParse(strDaySend, out dayasSend))
            {
                if (dayasSend > 0)
                    row.Cells[row.Cells.Count - 1].ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The whole row is coloured from its last cell's value. Any value other than "1" or "0"
        /// leaves the row colour unchanged.
        /// </summary>
        protected void ProcessRowLateEarly(GridViewRow row)
        {
            string earlyOrLate = row.Cells[row.Cells.Count - 1].Text;
            if (earlyOrLate == "1") //Late
                row.ForeColor = Color.Blue; 
            else if (earlyOrLate == "0") // Early
                row.ForeColor = Color.Red;
        }
    }
}
