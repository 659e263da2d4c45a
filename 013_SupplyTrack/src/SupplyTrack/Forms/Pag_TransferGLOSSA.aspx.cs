/*
 * Lets a user upload a pipe-delimited ".asc" file of GLOSA line items, stores a file record and
 * each line, and compares them with the records returned by SelectPrepedimentosST for the same
 * payment-date range. An upload runs btnUpload_Click, then ProcessFile (parse, insert, track
 * earliest and latest FechaPagoReal), then UpdateFile (save not-found and different totals on the
 * file record), then UpdateData (fill both grids, draw three per-year charts, set the label totals
 * and write the range back to the calendars). Graphics matches each ST record to the GLOSA list by
 * Patente, Pedimento and SAdu and sorts it as equal, different or not found, counting per year in
 * a GraphicSet. The ST grid's row-bound handler queries GLOSA records again for each row and
 * colors the row or single cells, and the print button streams a PDF report for the chosen dates.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Formas;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.Forms;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Session["culture"] and Session["IdCompania"] must be set before this page runs, because
    /// ToString is called on them directly and a missing entry throws a NullReferenceException.
    /// </summary>
    public class Pag_TransferGLOSSA : SupplyTrackPage
    {
        #region Controls
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.WebControls.FileUpload uplGlosa;
        protected System.Web.UI.WebControls.Button btnUpload;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.TextBox txtInitialDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInitialDate;
        protected DrameTec.Calendar2.Calendar dteInitialDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator vldRequieredInvoiceDate;
        protected System.Web.UI.WebControls.TextBox txtFinalDate;
        protected AjaxControlToolkit.MaskedEditExtender mskFinalDate;
        protected DrameTec.Calendar2.Calendar dteFinalDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.WebControls.Button btnCreateReport;
        protected System.Web.UI.WebControls.Button btnPrintReport;
        protected System.Web.UI.HtmlControls.HtmlTableRow panelGraphics;
        protected System.Web.UI.WebControls.Literal lblOprInc;
        protected System.Web.UI.WebControls.Literal lblOprNot;
        protected Dundas.Charting.WebControl.Chart chartOprs;
        protected System.Web.UI.WebControls.Literal lblImpInc;
        protected System.Web.UI.WebControls.Literal lblImpNot;
        protected Dundas.Charting.WebControl.Chart chartImps;
        protected System.Web.UI.WebControls.Literal lblExpInc;
        protected System.Web.UI.WebControls.Literal lblExpNot;
        protected Dundas.Charting.WebControl.Chart chartExps;
        protected Obout.Grid.Grid grdPedimentosST;
        protected Obout.Grid.Grid grdPartidasGlosa;
        #endregion

        #region Events
        /// <summary>
        /// Only the first request binds both grids with null data so they render empty; on
        /// postbacks binding is left to UpdateData.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                FillObjects.FillOboutGrid(grdPartidasGlosa, null, Session["culture"].ToString());
                FillObjects.FillOboutGrid(grdPedimentosST, null, Session["culture"].ToString());
            }
        }

      
        /// <summary>
        /// Any exception while saving, parsing or inserting, including a missing posted file or a
        /// malformed line, is caught here and shown as the WrongLayout message.
        /// </summary>
        protected void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Path.GetFileName strips any client-side folders from the posted name before it
                // is mapped into the GLOSA folder under the application root.
                string nombreImg = Server.MapPath("~/GLOSA/" + Path.GetFileName(uplGlosa.PostedFile.FileName));
                // Keeps the text from the last directory separator on, so "C:\site\GLOSA\data.asc"
                // gives "\data.asc", and the next line removes the leading separator to leave
                // "data.asc".
                string fileName = nombreImg.Substring(nombreImg.LastIndexOf(Path.DirectorySeparatorChar));
                fileName = fileName.Remove(0, 1);

                // Only names ending in "asc", in any letter case, are saved and processed; all
                // others get the WrongFileExtension message.
                if (InvalidFileExtension(fileName) == false)
                {
                    uplGlosa.PostedFile.SaveAs(nombreImg);
                    ProcessFile(nombreImg);
                    // The error label is cleared only when ProcessFile returned without throwing.
                    lblError.Text = string.Empty;
                }
                else
                {
                    lblError.Text = Resources.Errors.WrongFileExtension;
                }
            }
            catch (Exception)
            {
                lblError.Text = Resources.Errors.WrongLayout;
            }
        }

        /// <summary>
        /// Rebinds the grids, charts and totals for the range picked in the two calendars, without
        /// importing anything.
        /// </summary>
        protected void btnCreateReport_Click(object sender, EventArgs e)
        {
            UpdateData(dteInitialDate.SelectedDate, dteFinalDate.SelectedDate);
        }

        /// <summary>
        /// Builds a parameter string for report 63 with the company id, a language code and both
        /// dates, asks LoadReport for the result and sends it as a PDF attachment; an empty stream
        /// shows an alert instead.
        /// </summary>
        protected void btnPrintReport_Click(object sender, EventArgs e)
        {
            SupplyTrack.Formas.Reportes ReportesClass = new SupplyTrack.Formas.Reportes();
            DateTime fechaIni = dteInitialDate.SelectedDate;
            DateTime fechaFin = dteFinalDate.SelectedDate;
            string lang = "Es";

            // The language is "En" only for culture "en-US"; every other culture gets "Es".
            if (SupplyTrackPage.getLoginInfo().Culture == "en-US")
                lang = "En";

            string tipoReporte = "application/pdf";
            // Dates are written year-month-day without zero padding, so a date in year Y, month 3,
            // day 5 becomes "Y-3-5".
            string confReporte = "tipo=4&Reporte=63&cParam1=" + Session["IdCompania"].ToString() +
                                 "&cParam2=" + lang +
                                 "&cParam3=" + fechaIni.Year.ToString() + "-" + fechaIni.Month.ToString() + "-" + fechaIni.Day.ToString() +
                                 "&cParam4=" + fechaFin.Year.ToString() + "-" + fechaFin.Month.ToString() + "-" + fechaFin.Day.ToString();
            string nombreReporte = "CompareGlosa";
            // Path of a temporary PDF under the configured ReportPath; here it is only deleted,
            // after a non-empty report has been written.
            string nombreCorto = ConfigurationSettings.AppSettings["ReportPath"] + "Reportes_CompareGLOSTemp.Pdf";

            MemoryStream archivoReporte = ReportesClass.LoadReport(confReporte, true, "Temp");

            if (archivoReporte.Length > 0)
            {
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = tipoReporte;
                // The attachment name has no extension; the browser learns the type from
                // ContentType.
                Response.AddHeader("Content-Disposition", "attachment;filename=" + nombreReporte);
                Response.BinaryWrite(archivoReporte.ToArray());
                if (File.Exists(nombreCorto))
                    File.Delete(nombreCorto);
            }
            else
            {
                // The resource text is placed inside a single-quoted JavaScript string.
                ClientScript.RegisterStartupScript(this.GetType(), "AlertNoRecords", "<script>alert('" + Resources.SupplyTrack.NoDataToGenerateReport + "')</script>");
            }
        }

        protected void grdPartidasGlosa_OnRowDataBound(object sender, GridRowEventArgs e)
        {
        }

        /// <summary>
        /// Performs a comparison between prepedimientos_st and partidas glosa. Different values are colored on red,
        /// not included registers on yellow.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grdPedimentosST_OnRowDataBound(object sender, GridRowEventArgs e)
        {
            // Header, footer and other non-data rows get no coloring.
            if (e.Row.RowType == GridRowType.DataRow)
            {
                // Cell positions are found by looking up column headers (resource strings) in
                // grdPartidasGlosa's columns and are then applied to this grdPedimentosST row, so
                // both grids need the same column order.
                TableCell patnte = ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Patent].Index];
                TableCell pedimento = ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.ImportExportForm].Index];
                TableCell sadu = ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.CustomsSection].Index];

                // Runs one BLL query for every data row bound, matching on company, Patente,
                // Pedimento and SAdu taken from the row's cell text.
                LoginInfo login = SupplyTrackPage.getLoginInfo();
                PartidasGLOSABLL BLL = new PartidasGLOSABLL(login);
                PartidasGLOSA filter = new PartidasGLOSA();
                filter.IdCompany = login.IdCompany;
                filter.Patente = patnte.Text;
                filter.Pedimento = pedimento.Text;
                filter.SAdu = sadu.Text;

                IList<PartidasGLOSA> list = BLL.Select(filter);
                // Walks backwards so RemoveAt does not shift items not yet visited, dropping
                // records whose FechaPagoReal is outside the calendar range, with both ends
                // included.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (!(list[i].FechaPagoReal >= dteInitialDate.SelectedDate && list[i].FechaPagoReal <= dteFinalDate.SelectedDate))
                    {
                        list.RemoveAt(i);
                    }
                }

                // With no GLOSA record left in the range, the whole row turns yellow and no cell
                // checks are made.
                if(list.Count == 0)
                {
                    ((WebControl)e.Row).BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    // Only the first remaining match is compared; any further matches for the same
                    // key are ignored.
                    PartidasGLOSA reference = list[0];
                    DataRowView source = e.Row.DataItem as DataRowView;

                    // These string checks are exact and case-sensitive, unlike
                    // Graphics.humanEqual, which trims and ignores case, so a cell can be red here
                    // while the chart counts the record as equal.
                    if(reference.TOper != (string)source["TOper"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.TypeOperation].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.TypeOperation].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.CveDocto != (string)source["CveDocto"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.KeyDocument].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.KeyDocument].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.RFC != (string)source["RFC"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RFC].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RFC].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.Contribuyente != (string)source["Contribuyente"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Contributor].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Contributor].Index].ForeColor = System.Drawing.Color.White;
                    }

                    // A missing or empty payment date in the grid row is always marked red,
                    // whatever the GLOSA record holds.
                    if (source["FechaPagoReal"] == null || source["FechaPagoReal"].ToString() == string.Empty)
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RealPaymentDate].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RealPaymentDate].Index].ForeColor = System.Drawing.Color.White;
                    }
                    else if (reference.FechaPagoReal != (DateTime?)source["FechaPagoReal"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RealPaymentDate].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.RealPaymentDate].Index].ForeColor = System.Drawing.Color.White;
                    }

                    // The casts here and in the decimal checks below need the row's columns to
                    // hold int and decimal values.
                    if (reference.TipoPed != (int)source["TipoPed"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.ImpoExpoFormType].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.ImpoExpoFormType].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.Fraccion != (string)source["Fraccion"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Fraction].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Fraction].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.Descripcion != (string)source["Descripcion"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Description].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.Description].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.PaisOD != (string)source["PaisOD"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.OriginDestinyCountry].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.OriginDestinyCountry].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.PaisCV != (string)source["PaisCV"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.BuyerSellerCountry].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.BuyerSellerCountry].Index].ForeColor = System.Drawing.Color.White;
                    }
                    // Decimal equality ignores scale, so 1.0 and 1.00 count as the same value and
                    // do not turn the cell red.
                    if (reference.ValorAduana != (decimal)source["ValorAduana"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.CustomValue].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.CustomValue].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.ValorComercial != (decimal)source["ValorComercial"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.ComercialValue].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.ComercialValue].Index].ForeColor = System.Drawing.Color.White;
                    }
                    if (reference.CantidadUMT != (decimal)source["CantidadUMT"])
                    {
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.QtyUMT].Index].BackColor = System.Drawing.Color.Red;
                        ((TableRow)e.Row).Cells[grdPartidasGlosa.Columns[Resources.SupplyTrack.QtyUMT].Index].ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// Inserts a GlosaFile record first to get its id, then reads the file and inserts one
        /// PartidasGLOSA per data line, before computing the file's totals and refreshing the page
        /// for the file's own date range.
        /// </summary>
        private void ProcessFile(string strArchivo)
        {
            if(!File.Exists(strArchivo))
            {
                throw new Exception(Resources.SupplyTrack.FileNotExist);
            }

            // Encoding.Default is the system's default code page, so the file must use that
            // encoding for accented text to read correctly.
            System.IO.StreamReader fileReader = new StreamReader(strArchivo, System.Text.Encoding.Default);

            try{
                List<PartidasGLOSA> fileList = new List<PartidasGLOSA>();
                DateTime? dtStart = null;
                DateTime? dtEnd = null;

                string strLine;
                string[] fileData;

                //inserta el archivo
                string serverfilename = @"\" + Path.GetFileName(strArchivo);
                LoginInfo login = SupplyTrackPage.getLoginInfo();
                GlosaFile glosaFile = new GlosaFile();
                GlosaFileBLL glosaFileBLL = new GlosaFileBLL(login);
                PartidasGLOSABLL BLL = new PartidasGLOSABLL(login);

                glosaFile.FileName = serverfilename;
                glosaFile.TransferDate = DateTime.Now;
                glosaFile.IdCompany = login.IdCompany;
                // The returned id is put on every parsed row and later passed to UpdateFile to
                // update this same record.
                int IdFile = glosaFileBLL.Insert(glosaFile);

                //ignora la primera fila.
                strLine = fileReader.ReadLine();

                // The first ReadLine above discards the header; an empty file returns null there
                // as well, and the loop then does not run.
                while((strLine = fileReader.ReadLine()) != null)
                {
                    // Fields are read by position, 0 Patente through 16 CantidadUMT; a line with
                    // fewer than 17 fields throws IndexOutOfRangeException, and extra fields are
                    // ignored.
                    fileData = strLine.Split('|');
                    PartidasGLOSA reg = new PartidasGLOSA();
                    reg.IdFile = IdFile;
                    reg.Patente = fileData[0];
                    reg.Pedimento = fileData[1];
                    reg.SAdu = fileData[2];
                    reg.TOper = fileData[3];
                    reg.CveDocto = fileData[4];
                    reg.RFC = fileData[5];
                    reg.Contribuyente = fileData[6];
                    // DateTime.Parse, int.Parse and decimal.Parse use the current thread culture,
                    // so the file's date and number formats must match it; a failure stops reading
                    // the rest of the file.
                    reg.FechaPagoReal = DateTime.Parse(fileData[7]);
                    reg.TipoPed = int.Parse(fileData[8]);
                    reg.Fraccion = fileData[9];
                    reg.Sec = int.Parse(fileData[10]);
                    reg.Descripcion = fileData[11];
                    reg.PaisOD = fileData[12];
                    reg.PaisCV = fileData[13];
                    reg.ValorAduana = decimal.Parse(fileData[14]);
                    reg.ValorComercial = decimal.Parse(fileData[15]);
                    reg.CantidadUMT = decimal.Parse(fileData[16]);
                    reg.IdCompany = login.IdCompany;

                    // The first row sets both bounds; after that they widen, so rows paid in
                    // months 3, 1 and 7 of one year give dtStart in month 1 and dtEnd in month 7.
                    if (!dtEnd.HasValue || reg.FechaPagoReal > dtEnd)
                    {
                        dtEnd = reg.FechaPagoReal;
                    }
                    if (!dtStart.HasValue || reg.FechaPagoReal < dtStart)
                    {
                        dtStart = reg.FechaPagoReal;
                    }

                    fileList.Add(reg);
                    // Insert is called for each row as soon as it is parsed, before the following
                    // lines are read.
                    BLL.Insert(reg);
                }

                // A file with only a header leaves both bounds null and throws InvalidDate, after
                // the GlosaFile record has already been inserted.
                if (dtStart.HasValue && dtEnd.HasValue)
                {
                    UpdateFile(fileList, IdFile, dtStart.Value, dtEnd.Value);
                    UpdateData(dtStart.Value, dtEnd.Value);
                }
                else
                {
                    throw new Exception(Resources.SupplyTrack.InvalidDate);
                }
            }
            finally{
                // Closes the reader whether parsing finished or threw, so the saved file is not
                // left open.
                fileReader.Close();
            }
        }

        /// <summary>
        /// Compares the ST records in the range against the rows just parsed, not rows read back
        /// from the database, and stores the not-found and different totals on the file record;
        /// only IdFile and these two counts are set on the object passed to Update.
        /// </summary>
        private void UpdateFile(IList<PartidasGLOSA> glosaList, int IdFile, DateTime startDate, DateTime endDate)
        {
            //updates the inserted file
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            PartidasGLOSABLL BLL = new PartidasGLOSABLL(login);
            GlosaFileBLL filesBLL = new GlosaFileBLL(login);

            PartidasGLOSA param = new PartidasGLOSA();
            param.IdCompany = login.IdCompany;
            param.FechaInicial = startDate;
            param.FechaFinal = endDate;

            IList<PartidasGLOSA> mldList = BLL.SelectPrepedimentosST(param);

            Graphics graphics = new Graphics(mldList, startDate, endDate);
            // Passing true for both flags counts every operation type.
            GraphicSet datasetOpr = graphics.Process(glosaList, true, true);
            GlosaFile file = new GlosaFile();
            file.IdFile = IdFile;
            file.NotFound = datasetOpr.NotFound;
            file.Different = datasetOpr.Different;
            filesBLL.Update(file);
        }

        /// <summary>
        /// Fills grdPedimentosST, whose row-bound handler does the cell coloring, and
        /// grdPartidasGlosa, then runs three comparisons (all records, TOper "1" only, all other
        /// TOper values) for the charts and labels, and writes the range back to the calendars so
        /// later report and print clicks use it.
        /// </summary>
        private void UpdateData(DateTime startDate, DateTime endDate)
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            PartidasGLOSABLL BLL = new PartidasGLOSABLL(login);

            PartidasGLOSA param = new PartidasGLOSA();
            param.IdCompany = login.IdCompany;
            param.FechaInicial = startDate;
            param.FechaFinal = endDate;

            IList<PartidasGLOSA> mldList = BLL.SelectPrepedimentosST(param);
            FillObjects.FillOboutGrid(grdPedimentosST, mldList, Session["culture"].ToString());

            param = new PartidasGLOSA();
            param.IdCompany = login.IdCompany;

            IList<PartidasGLOSA> glosaList =  BLL.SelectFromGLOSAByCompanyAndDates(login.IdCompany, startDate, endDate);
            FillObjects.FillOboutGrid(grdPartidasGlosa, glosaList, Session["culture"].ToString());

            // One Graphics object serves all three calls; each Process call builds a new
            // GraphicSet, so the counts do not add up across calls.
            Graphics graphics = new Graphics(mldList, startDate, endDate);
            GraphicSet datasetBoth = graphics.Process(glosaList, true, true);
            GraphicSet datasetImp = graphics.Process(glosaList, true, false);
            GraphicSet datasetExp = graphics.Process(glosaList, false, true);

            graphic(chartOprs, datasetBoth);
            graphic(chartImps, datasetImp);
            graphic(chartExps, datasetExp);

            // Included is equal plus different, so these labels show found versus not found, not
            // how many differ.
            lblOprInc.Text = datasetBoth.Included.ToString();
            lblOprNot.Text = datasetBoth.NotFound.ToString();
            lblImpInc.Text = datasetImp.Included.ToString();
            lblImpNot.Text = datasetImp.NotFound.ToString();
            lblExpInc.Text = datasetExp.Included.ToString();
            lblExpNot.Text = datasetExp.NotFound.ToString();

            panelGraphics.Visible = true;

            dteInitialDate.SelectedDate = startDate;
            dteFinalDate.SelectedDate =endDate;
        }

        /// <summary>
        /// Adds an "Included" and a "Not Included" series to the chart, with one point per year in
        /// the set and a matching X-axis label.
        /// </summary>
        private void graphic(Dundas.Charting.WebControl.Chart chart, GraphicSet set)
        {
            Dundas.Charting.WebControl.Series series0 = chart.Series.Add("Included");
            series0.ShowInLegend = true;
            series0.ShowLabelAsValue = false;
            series0.Color = System.Drawing.Color.CornflowerBlue;

            Dundas.Charting.WebControl.Series series1 = chart.Series.Add("Not Included");
            series1.ShowInLegend = true;
            series1.ShowLabelAsValue = false;
            series1.Color = System.Drawing.Color.IndianRed;

            foreach (GraphicItem item in set.Items)
            {
                    
                // Each label spans half a unit on both sides of the year, so year Y is labeled
                // from Y-0.5 to Y+0.5, centered on its point.
                chart.ChartAreas[0].AxisX.CustomLabels.Add(new Dundas.Charting.WebControl.CustomLabel() { Text = item.year.ToString(), From = item.year - 0.5, To=item.year + 0.5, GridTick= Dundas.Charting.WebControl.GridTick.TickMark});
                series0.Points.Add(new Dundas.Charting.WebControl.DataPoint(item.year, item.included));
                series1.Points.Add(new Dundas.Charting.WebControl.DataPoint(item.year, item.notFound));
            }

            // The Y-axis maximum is the largest included or not-found count of any year; when
            // every count is zero it is 0.
            chart.ChartAreas[0].AxisY.Maximum = set.MaximumCount;
        }

        #endregion

        /// <summary>
        /// Returns true unless the text after the last '.' is "asc" in any case: "data.ASC" gives
        /// false, "data.asc.txt" gives true, and a name with no dot is checked whole.
        /// </summary>
        private bool InvalidFileExtension(string strNombreArchivo)
        {
            bool blExtensionInvalida = true;
            string[] arrNombre = strNombreArchivo.Split(new char[] { '.' });
            string strExtension = arrNombre[arrNombre.Length - 1].ToLower();

            if (strExtension == "asc")
            {
                blExtensionInvalida = false;
            }

            return blExtensionInvalida;
        }


        /// <summary>
        /// Holds the ST records and the date range; Process compares them against a GLOSA list and
        /// returns per-year counts.
        /// </summary>
        class Graphics
        {
            private readonly IList<PartidasGLOSA> listMLD;
            private readonly DateTime dateStart;
            private readonly DateTime dateEnd;

            public Graphics(IList<PartidasGLOSA> listMLD, DateTime dateStart, DateTime dateEnd)
            {
                this.listMLD = listMLD;
                this.dateStart = dateStart;
                this.dateEnd = dateEnd;
            }

            /// <summary>
            /// Creates an item for each year in the range first so empty years still show zeros; a
            /// record dated outside those years gets an extra item added at the end of the list.
            /// </summary>
            public GraphicSet Process(IList<PartidasGLOSA> listGLOSA, bool importations, bool exportations)
            {
                GraphicSet sets = new GraphicSet();

                // If the start year is later than the end year, no items are created here.
                for (int i = dateStart.Year; i <= dateEnd.Year; i++)
                {
                    sets.YearItem(i);
                }

                foreach (PartidasGLOSA item in listMLD)
                {
                    // TOper "1" counts as an import and any other value as an export; for example
                    // importations true and exportations false counts only TOper "1" records.
                    if ((item.TOper == "1" && importations) || (item.TOper != "1" && exportations))
                    {
                        // A record with no payment date is counted under the current year.
                        GraphicItem grap = sets.YearItem(item.FechaPagoReal);
                        char factor = 'N';
                        // compare returns 'N' unless Patente, Pedimento and SAdu all match, so the
                        // first GLOSA record with a matching key decides the result, even if a
                        // later one with the same key would be equal.
                        foreach (PartidasGLOSA versus in listGLOSA)
                        {
                            factor = compare(item, versus);
                            if (factor != 'N')
                            {
                                break;
                            }
                        }

                        if (factor == 'E')
                        {
                            grap.equal++;
                        }
                        else if (factor == 'D')
                        {
                            grap.different++;
                        }
                        else if(factor == 'N')
                        {
                            grap.notFound++;
                        }
                    }
                }

                return sets;
            }

            /// <summary>
            /// The three key fields must match exactly; then text and date fields use humanEqual
            /// and numbers use ==, giving 'E' when all agree, 'D' when any differs, and 'N' when
            /// the key does not match or either record is null.
            /// </summary>
            private char compare(PartidasGLOSA item, PartidasGLOSA versus)
            {
                if(item != null && versus != null && item.Patente == versus.Patente && item.Pedimento == versus.Pedimento && item.SAdu == versus.SAdu)
                {
                    if(
                        humanEqual(item.TOper, versus.TOper) &&
                        humanEqual(item.CveDocto, versus.CveDocto) &&
                        humanEqual(item.RFC, versus.RFC) &&
                        humanEqual(item.Contribuyente, versus.Contribuyente) &&
                        humanEqual(item.FechaPagoReal, versus.FechaPagoReal) &&
                        item.TipoPed == versus.TipoPed &&
                        humanEqual(item.Fraccion, versus.Fraccion) &&
                        humanEqual(item.Descripcion, versus.Descripcion) &&
                        humanEqual(item.PaisOD, versus.PaisOD) &&
                        humanEqual(item.PaisCV, versus.PaisCV) &&
                        item.ValorAduana == versus.ValorAduana &&
                        item.ValorComercial == versus.ValorComercial && 
                        item.CantidadUMT == versus.CantidadUMT
                        )
                    {
                        return 'E';
                    }
                    else
                    {
                        return 'D';
                    }
                }
                else return 'N';
            }

            /// <summary>
            /// Trims and lowercases both sides, so " ABC " equals "abc"; null equals only null, so
            /// "" and null differ.
            /// </summary>
            private bool humanEqual(string a, string b)
            {
                if (a == null && b == null)
                {
                    return true;
                }
                else if (a != null && b != null)
                {
                    return a.Trim().ToLower().Equals(b.Trim().ToLower());
                }
                else return false;
            }

            /// <summary>
            /// Two empty dates count as equal; otherwise both must have a value and match exactly,
            /// time included.
            /// </summary>
            private bool humanEqual(DateTime? a, DateTime? b)
            {
                if (!a.HasValue && !b.HasValue)
                {
                    return true;
                }
                else if (a.HasValue && b.HasValue)
                {
                    return a.Value.Equals(b.Value);
                }
                else return false;
            }
        }

        /// <summary>
        /// Per-year counters for one comparison run, plus totals computed over all years.
        /// </summary>
        class GraphicSet
        {
            public readonly List<GraphicItem> Items;

            public GraphicSet()
            {
                Items = new List<GraphicItem>();
            }

            /// <summary>
            /// A null date falls back to the current year.
            /// </summary>
            public GraphicItem YearItem(DateTime? date)
            {
                int year;
                if (date.HasValue)
                {
                    year = date.Value.Year;
                }
                else
                {
                    year = DateTime.Now.Year;
                }

                return YearItem(year);
            }


            /// <summary>
            /// Linear search that returns the existing item for the year or appends a new one, so
            /// items added through this method stay one per year.
            /// </summary>
            public GraphicItem YearItem(int year)
            {
                foreach (GraphicItem item in Items)
                {
                    if (item.year == year)
                    {
                        return item;
                    }
                }

                GraphicItem gi = new GraphicItem();
                gi.year = year;

                Items.Add(gi);
                return gi;
            }

            /// <summary>
            /// Checks only included and notFound, because included already contains the different
            /// count.
            /// </summary>
            public int MaximumCount
            {
                get
                {
                    int max = 0;

                    foreach (GraphicItem item in Items)
                    {
                        if (item.included > max)
                        {
                            max = item.included;
                        }
                        if (item.notFound > max)
                        {
                            max = item.notFound;
                        }
                    }

                    return max;
                }
            }

            /// <summary>
            /// Sums equal plus different over all years, via each item's included value.
            /// </summary>
            public int Included
            {
                get {
                    int sum = 0;
                    foreach (GraphicItem item in Items)
                    {
                        sum += item.included;
                    }

                    return sum;
                }
            }

            public int NotFound
            {
                get
                {
                    int sum = 0;
                    foreach (GraphicItem item in Items)
                    {
                        sum += item.notFound;
                    }

                    return sum;
                }
            }

            /// <summary>
            /// UpdateFile stores this total, with NotFound, on the GlosaFile record.
            /// </summary>
            public int Different
            {
                get {
                    int sum = 0;
                    foreach (GraphicItem item in Items)
                    {
                        sum += item.different;
                    }

                    return sum;
                }
            }

            public int Equal
            {
                get
                {
                    int sum = 0;
                    foreach (GraphicItem item in Items)
                    {
                        sum += item.equal;
                    }

                    return sum;
                }
            }

        }

        /// <summary>
        /// Counters for one year; included is derived, so different 2 and equal 3 give included 5.
        /// </summary>
        class GraphicItem{

            public int year {get;set;}
            public int notFound {get;set;}
            public int different {get;set;}
            public int equal {get;set;}
            public int included
            {
                get
                {
                    return different+equal;
                }
            }
        }

    }
}
