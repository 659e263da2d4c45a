/*
 * Builds the data for the partial shipments report. GenerateDataSource runs a stored procedure for
 * the two ids. For each row of its first table it appends a table of justified plate-number lines
 * and downloads a PDF_417 barcode from a configured service, storing it as base64 text; then it
 * renames three tables. JustifyPlateNumber wraps text to a fixed width measured in Arial 10, using
 * DividirPalabra to break words that are too long, and pads each line except the last with spaces.
 * GeneratePreparedReport joins that data, an empty parameter set and the format name into a
 * DefinitionPreparedReport.
 */
using Brimelor.Shared.Reporting;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.WEB.Controls
{
    public class PartialShipmentsReport : ReportControl
    {
        /// <summary>
        /// Defaults to -1 until the host sets it; both ids go to the stored procedure as they are.
        /// </summary>
        protected int _IdPartialShipment = -1;

        public int IdPartialShipment
        {
            get { return this._IdPartialShipment; }
            set { this._IdPartialShipment = value; }
        }

        int _IdPrepedimento;
        public int IdPrepedimento
        {
            get { return this._IdPrepedimento; }
            set { this._IdPrepedimento = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override DataSet GenerateDataSource()
        {
            List<SqlParameter> paramList = new List<SqlParameter>();
            paramList.Add(new SqlParameter("@IdPartialShipment", this.IdPartialShipment));
            paramList.Add(new SqlParameter("@IdPrepedimento", this.IdPrepedimento));

            DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ReportePartialShipments", paramList.ToArray());

            // Each row appends one more table to ds.Tables. These follow the tables the procedure
            // returned, so the renames below at indexes 1 and 2 hit procedure tables only if it
            // returned at least three.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                WebClient client = new WebClient();
                // A DBNull barcode gives null here, which concatenates as an empty "c" value in
                // the URL below.
                String CodigoBarras = row["CodigoBarras"] as string;
                String PlateNumber = row["PlateNumber"].ToString();
                List<String> ListPlates = JustifyPlateNumber(PlateNumber);
                DataTable dtPlate = ListToDataTable(ListPlates);
                ds.Tables.Add(dtPlate);


                string url = ApplicationSettings.URLBarCodeService + "?c=" + CodigoBarras + "&f=PDF_417";
                // One blocking request per row; a failed download throws out of GenerateDataSource
                // and no report is built.
                byte[] datos = client.DownloadData(url);
                // The procedure's result must already have an ImgCodigoBarras column to receive
                // the base64 text.
                row["ImgCodigoBarras"] = Convert.ToBase64String(datos);
            }

            // The first table from the procedure is published as DataSet2 and the second as
            // DataSet1, so the names do not follow table order.
            ds.Tables[0].Namespace = "DataSet2";
            ds.Tables[0].TableName = "DataSet2";

            ds.Tables[1].Namespace = "DataSet1";
            ds.Tables[1].TableName = "DataSet1";

            ds.Tables[2].Namespace = "DataSet3";
            ds.Tables[2].TableName = "DataSet3";

            return ds;
        }

        /// <summary>
        /// Value types and strings go into a single "PlateDetalle" column, one row per item; for
        /// {"ABC 123", "XYZ"} that gives two rows. Other types get one column per property, with
        /// nullable types unwrapped.
        /// </summary>
        public static DataTable ListToDataTable<T>(IList<T> data)
        {
            DataTable dtPlate = new DataTable();
            if (typeof(T).IsValueType || typeof(T).Equals(typeof(string)))
            {
                DataColumn dc = new DataColumn("PlateDetalle", typeof(T));
                dtPlate.Columns.Add(dc);
                foreach (T item in data)
                {
                    T itemayy = item;
                    DataRow dr = dtPlate.NewRow();
                    dr[0] = itemayy;

                    dtPlate.Rows.Add(dr);
                }
            }
            else
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
                foreach (PropertyDescriptor prop in props)
                {
                    dtPlate.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
                }
                foreach (T item in data)
                {
                    T itemayy = item;
                    DataRow row = dtPlate.NewRow();
                    foreach (PropertyDescriptor prop in props)
                    {
                        try
                        {
                            // A null property value or a getter that throws is stored as DBNull,
                            // so one bad property does not stop the row.
                            row[prop.Name] = prop.GetValue(itemayy) ?? DBNull.Value;
                        }
                        catch (Exception)
                        {
                            row[prop.Name] = DBNull.Value;
                        }
                    }
                    dtPlate.Rows.Add(row);
                }
            }

            return dtPlate;
        }

        /// <summary>
        /// The line width is the measured width of 25 "M" characters. Words are split on single
        /// spaces, and each trial line is measured with a trailing '.', so its final space counts
        /// toward the width.
        /// </summary>
        public static List<String> JustifyPlateNumber(String text)
        {
            int width;
            Font font = new Font("Arial", 10);
            // A 1x1 bitmap is enough, because this Graphics is used only to measure strings.
            Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
            List<String> litPreview = new List<String>();
            List<String> FinalList = new List<String>();
            try
            {
                int palabrasWidth = (int)graphics.MeasureString("MMMMMMMMMMMMMMMMMMMMMMMMM", font).Width;
                var palabras = text.Split(' ');
                String linea = "";
                String tempPreview = "";
                int total = palabras.Length;
                for (int i = 0; i < total; i++)
                {
                    // A word wider than a whole line is first split in place; total is refreshed
                    // because the list has grown.
                    if ((int)graphics.MeasureString(palabras[i], font).Width > palabrasWidth)
                    {
                        palabras = DividirPalabra(palabras.ToList<String>(), i, palabrasWidth).ToArray();
                        total = palabras.Length;
                    }


                    linea += palabras[i] + " ";
                    width = (int)graphics.MeasureString(linea + '.', font).Width;
                    if (width >= palabrasWidth)
                    {
                        // When adding this word reaches the width, the words before it form the
                        // line and i-- runs this word again as the first word of the next line. If
                        // it was the first word on the line, that word alone becomes the line.
                        if (tempPreview != "")
                        {
                            litPreview.Add(tempPreview.Substring(0, tempPreview.Length - 1));
                            i--;
                        }
                        else
                        {
                            litPreview.Add(linea.Substring(0, linea.Length - 1));
                        }

                        linea = "";
                        tempPreview = "";
                    }
                    else
                    {
                        tempPreview += palabras[i] + " ";
                    }

                }
                // Words still pending after the loop form the last line.
                if (tempPreview != "")
                    litPreview.Add(tempPreview.Substring(0, tempPreview.Length - 1));


                // total2 counts the lines not yet done, so it reaches 1 exactly on the last line,
                // which is added without padding and ends the loop.
                int total2 = litPreview.Count;
                foreach (string T in litPreview)
                {

                    String textrep = " ";

                    var textijust = T.ToString();
                    int index = 0;
                    int indextemp = 0;
                    int repinc = 2;

                    if (total2 == 1)
                    {
                        FinalList.Add(textijust);
                        break;
                    }

                    width = (int)graphics.MeasureString(textijust + '.', font).Width;
                    // Adds a space to each gap in turn until the width is reached. "AB CD EF"
                    // becomes "AB  CD  EF", then "AB   CD  EF". When no gap of the current size is
                    // left after indextemp, the search restarts at gaps one space wider. A line
                    // with no gap gets trailing spaces.
                    while (width < palabrasWidth)
                    {
                        if (textijust.IndexOf(textrep, indextemp) < 0)
                        {
                            index = 0;
                            indextemp = 0;
                            textrep = textrep + " ";
                            repinc++;
                        }

                        index = textijust.IndexOf(textrep, indextemp);
                        if (index >= 0)
                        {
                            textijust = textijust.Insert(index, " ");
                            // repinc is the width of the gap just widened, so the next search
                            // starts past it and does not widen the same gap again.
                            indextemp = index + repinc;
                        }
                        else
                        {
                            textijust += " ";

                        }
                        width = (int)graphics.MeasureString(textijust + '.', font).Width;
                    }
                    total2 = total2 - 1;
                    FinalList.Add(textijust);
                }
            }
            finally
            {
                font.Dispose();
                graphics.Dispose();
            }
            return FinalList;


        }

        /// <summary>
        /// Cuts the word at indice into pieces that each measure under width with a trailing '.'.
        /// The first piece replaces the word in place and later pieces are inserted after it. The
        /// list passed in is changed and returned.
        /// </summary>
        public static List<string> DividirPalabra(List<String> palabras, int indice, int width)
        {
            String SplitWord = "";
            String palabracompleta = palabras[indice];
            Font font = new Font("Arial", 10);
            Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
            var DividerIndex = indice;
            foreach (var c in palabracompleta)
            {
                int widthSP = (int)graphics.MeasureString(SplitWord + c + '.', font).Width;
                if (widthSP >= width)
                {
                    if (DividerIndex == indice)
                        palabras[indice] = SplitWord;
                    else
                        palabras.Insert(DividerIndex, SplitWord);


                    SplitWord = "";
                    DividerIndex++;
                }

                SplitWord += c;
            }
            // The leftover characters are always inserted, after any pieces already placed.
            palabras.Insert(DividerIndex, SplitWord);
            return palabras;
        }

        public override IDictionary<string, object> GenerateParameters()
        {
            // The report takes no parameters, so the loop in GeneratePreparedReport sets none.
            Dictionary<string, object> parameters = new Dictionary<String, Object>();
            return parameters;
        }

        public override String ReportVirtualPath
        {
            get { return "~/Reportes/PartialShipments.rdlc"; }
        }

        public override string ReportTitle
        {
            get { return "Reporte Partial Shipments"; }
        }

        public override void ClearFields() { }

        public override Tools.ReportFormat[] GetAvailableFormats()
        {
            // Only these three formats are offered; GetFormat also maps others.
            Tools.ReportFormat[] ArrFormats = { Tools.ReportFormat.ExcelOOXML, Tools.ReportFormat.PDF, Tools.ReportFormat.Excel };
            return ArrFormats;
        }

        public override Tools.ReportModule Module
        {
            get { return ReportModule.Custom; }
        }

        public override PreparedReport GeneratePreparedReport(Tools.ReportFormat format)
        {
            DataSet dsReport = GenerateDataSource();

            IDictionary<string, object> parameters = GenerateParameters();

            // MapPath needs HttpContext.Current, so this works only during a request.
            DefinitionPreparedReport report = new DefinitionPreparedReport(HttpContext.Current.Server.MapPath(ReportVirtualPath));
            report.ReportFormat = GetFormat(format);
            report.ReportTitle = ReportTitle;
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                report.SetParameter(parameter.Key, parameter.Value);
            }

            report.SetDataSource(dsReport);

            return report;
        }

        /// <summary>
        /// Maps the toolkit enum to a render-format name; PDF and Pdf both give "PDF", and any
        /// unlisted value throws.
        /// </summary>
        public string GetFormat(Tools.ReportFormat format)
        {
            string result;
            switch (format)
            {
                case Tools.ReportFormat.ExcelOOXML:
                    result = "WORD";
                    break;
                case Tools.ReportFormat.Excel:
                    result = "Excel";
                    break;
                case Tools.ReportFormat.PDF:
                case Tools.ReportFormat.Pdf:
                    result = "PDF";
                    break;
                case Tools.ReportFormat.PNG:
                    result = "PNG";
                    break;
                case Tools.ReportFormat.WordOOXML:
                    result = "WORDOPENXML";
                    break;
                case Tools.ReportFormat.ExcelPOI:
                    result = "EXCELOPENXML";
                    break;
                default:
                    throw new Exception(string.Format("The report format '{0}' is not available.",
                    format));
            }
            return result;
        }
    }
}
