// Dundas.Charting.WebControl: a plain stand-in for Dundas Chart for ASP.NET, written from what SupplyTrack (013)
// calls. It keeps the series, points, areas and legends it is given; the chart image renderer is not rebuilt
// (the control lists each series' points, with their label and value, each a link to its Href where the code gives one).
using System;
using System.Collections.Generic;
using System.Drawing;
using TableCell = System.Web.UI.WebControls.TableCell;

namespace Dundas.Charting.WebControl
{
    public enum SeriesChartType { Column, Point, Bar, Pie }
    public enum ChartColorPalette { None, Pastel }
    public enum LabelOutsidePlotAreaStyle { No, Yes }

    /// <summary>A chart's series, areas, legends or titles. Those the code names or indexes are made when first asked
    /// for, as the chart's markup declares them in the real control (the stand-in's markup declares none).</summary>
    public class NamedList<T> : List<T> where T : NamedElement, new()
    {
        public T this[string name] => Find(e => e.Name == name) ?? Add(name);
        public new T this[int index] { get { while (Count <= index) Add(Count == 0 ? "Default" : "Default" + Count); return base[index]; } }
        public T Add(string name) { var e = new T { Name = name }; Add(e); return e; }
    }

    public class NamedElement { public string Name { get; set; } }

    public class DataPoint
    {
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
        public DataPoint() { }
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public DataPoint(double x, string yValues) { XValue = x; YValues = Array.ConvertAll(yValues.Split(','), v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)); }
        public string this[string name] { get => attributes.TryGetValue(name, out string v) ? v : null; set => attributes[name] = value; }
        /// <summary>The custom attributes as "name=value, name=value" text; setting it adds or replaces the attributes named.</summary>
        public string CustomAttributes
        {
            get => string.Join(", ", System.Linq.Enumerable.Select(attributes, a => a.Key + "=" + a.Value));
            set
            {
                foreach (string pair in (value ?? "").Split(','))
                {
                    int eq = pair.IndexOf('=');
                    if (eq > 0) attributes[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
                }
            }
        }
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string Label { get; set; }
        public string AxisLabel { get; set; }
        public string ToolTip { get; set; }
        public string Href { get; set; }
        public string LegendText { get; set; }
        public string LegendHref { get; set; }
        public bool Empty { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }
        public DataPoint Clone() { var c = (DataPoint)MemberwiseClone(); foreach (var a in attributes) c.attributes[a.Key] = a.Value; return c; }
        /// <summary>The custom attributes as name, value, name, value (the chart's view state keeps them so).</summary>
        internal string[] Attributes() => System.Linq.Enumerable.ToArray(System.Linq.Enumerable.SelectMany(attributes, a => new[] { a.Key, a.Value }));
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>A point per x value: text x values become axis labels, each y collection gives one of the y values
        /// (collections handed in one object array count as the y collections).</summary>
        public void DataBindXY(System.Collections.IEnumerable xValues, params System.Collections.IEnumerable[] yValues)
        {
            if (yValues.Length == 1 && yValues[0] is object[] outer && Array.TrueForAll(outer, o => o is System.Collections.IEnumerable && !(o is string)))
                yValues = Array.ConvertAll(outer, o => (System.Collections.IEnumerable)o);
            var ys = Array.ConvertAll(yValues, y => new List<object>(System.Linq.Enumerable.Cast<object>(y)));
            int i = 0;
            foreach (object x in xValues)
            {
                var point = new DataPoint { XValue = x is string || x == null ? Count + 1 : Convert.ToDouble(x), AxisLabel = x as string };
                int k = i;
                point.YValues = Array.ConvertAll(ys, y => k < y.Count ? Convert.ToDouble(y[k]) : 0);
                Add(point);
                i++;
            }
        }

        /// <summary>Adds a point per record: x from xField, y from yFields, tooltip/label from "ToolTip=Field {format}".</summary>
        public void DataBind(System.Collections.IEnumerable source, string xField, string yFields, string otherFields)
        {
            if (source is System.Data.IDataReader reader)
            {
                var table = new System.Data.DataTable(); table.Load(reader); source = table.DefaultView;
            }
            if (source is System.Data.DataRowCollection rows) // a table's rows, read by column as Dundas reads them
                source = rows.Count > 0 ? rows[0].Table.DefaultView : (System.Collections.IEnumerable)new object[0];
            foreach (object item in source)
            {
                object x = System.Web.UI.DataBinder.Eval(item, xField);
                var point = new DataPoint { XValue = x is DateTime d ? d.ToOADate() : x is string || x is DBNull ? Count + 1 : Convert.ToDouble(x), AxisLabel = x as string };
                point.YValues = Array.ConvertAll(yFields.Split(','), f => Convert.ToDouble(System.Web.UI.DataBinder.Eval(item, f.Trim())));
                Add(point);
                int i = Count - 1;
                if (string.IsNullOrEmpty(otherFields)) continue;
                foreach (string pair in otherFields.Split(','))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    string[] field = kv[1].Trim().Split(new[] { ' ' }, 2);
                    string text = System.Web.UI.DataBinder.Eval(item, field[0], field.Length > 1 ? "{0:" + field[1].Trim('{', '}') + "}" : "{0}");
                    if (kv[0].Trim() == "ToolTip") this[i].ToolTip = text; else this[i][kv[0].Trim()] = text;
                }
            }
        }
    }

    public class SmartLabelsStyle { public bool Enabled { get; set; } public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; } }

    public class Series : NamedElement
    {
        private readonly DataPoint attributes = new DataPoint();
        public string this[string name] { get => attributes[name]; set => attributes[name] = value; }
        public void SetAttribute(string name, string value) => attributes[name] = value;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public DataPoint EmptyPointStyle { get; } = new DataPoint();
        public SmartLabelsStyle SmartLabels { get; } = new SmartLabelsStyle();
        public SeriesChartType Type { get; set; }
        public ChartColorPalette Palette { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string Label { get; set; }
        public string ToolTip { get; set; }
        public string CustomAttributes { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public bool ShowLabelAsValue { get; set; }
    }

    [Flags] public enum GridTick { None = 0, TickMark = 1, GridLine = 2, All = 3 }

    public class StripLine
    {
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public string ToolTip { get; set; }
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
    }

    public class CustomLabel
    {
        public double From { get; set; }
        public double To { get; set; }
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public int RowIndex { get; set; }
        public GridTick GridTick { get; set; }
    }

    public class AxisGrid { public double Interval { get; set; } }
    public class AxisScaleView { public double MinSize { get; set; } public bool IsZoomed { get; set; } }

    public class Axis
    {
        public string Title { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public AxisGrid MajorGrid { get; } = new AxisGrid();
        public AxisScaleView View { get; } = new AxisScaleView();
        public List<StripLine> StripLines { get; } = new List<StripLine>();
        public List<CustomLabel> CustomLabels { get; } = new List<CustomLabel>();
    }

    public class ChartArea3DStyle { public bool Enable3D { get; set; } public int XAngle { get; set; } }

    /// <summary>The cursor of a chart area's axis: whether the user may move it (and select a range).</summary>
    public class Cursor { public bool UserEnabled { get; set; } public bool UserSelection { get; set; } }

    public class ChartArea : NamedElement
    {
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        /// <summary>Recalculates the axes' scale: the renderer is not rebuilt, so nothing to do.</summary>
        public void ReCalc() { }
    }

    public class ChartArea3D : ChartArea { }
    public class Title : NamedElement { public string Text { get; set; } }
    public class LegendItem
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public int SeriesPointIndex { get; set; }
        public List<TableCell> Cells { get; } = new List<TableCell>();
    }
    public class Legend : NamedElement
    {
        public bool Enabled { get; set; } = true;
        public List<LegendItem> CustomItems { get; } = new List<LegendItem>();
    }

    public class CustomizeLegendEventArgs : EventArgs
    {
        public string LegendName { get; set; }
        public List<LegendItem> LegendItems { get; } = new List<LegendItem>();
    }
    public class ChartPaintEventArgs : EventArgs { }

    [System.Web.UI.ParseChildren(true)] // the markup's <Series>, <ChartAreas>, ... fill the collections, as Dundas reads them
    public class Chart : System.Web.UI.WebControls.WebControl
    {
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public NamedList<Series> Series { get; } = new NamedList<Series>();
        [System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public NamedList<ChartArea> ChartAreas { get; } = new NamedList<ChartArea>();
        public NamedList<Legend> Legends { get; } = new NamedList<Legend>();
        public NamedList<Title> Titles { get; } = new NamedList<Title>();
        /// <summary>Whether the image may be zoomed and scrolled in the browser (no effect: the image is not rendered).</summary>
        public bool AJAXZoomEnabled { get; set; }
        protected override System.Web.UI.HtmlTextWriterTag TagKey => System.Web.UI.HtmlTextWriterTag.Div;

        /// <summary>The points' links post back (__doPostBack), as the chart's image map does.</summary>
        protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page.ClientScript.GetPostBackEventReference(this, ""); }

        /// <summary>No image: each series' points, with their label and value, each a link to its Href where the code gives one.</summary>
        protected override void RenderContents(System.Web.UI.HtmlTextWriter writer)
        {
            foreach (Series s in Series)
            {
                if (s.Points.Count == 0) continue;
                writer.Write("<ul title=\"" + System.Web.HttpUtility.HtmlAttributeEncode(s.Name) + "\">");
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i]; // the label without its keywords (#VALY, #PERCENT); the Href's #SER and #INDEX are the point's series and index
                    string label = System.Web.HttpUtility.HtmlEncode(System.Text.RegularExpressions.Regex.Replace(Array.Find(new[] { p.Label, p.AxisLabel, p.LegendText, (p.ToolTip ?? "").Split('\n')[0] }, t => !string.IsNullOrEmpty(t)) ?? "", @"\s*#[A-Z]+(\{[^}]*\})?", ""))
                        + ": " + string.Join(", ", p.YValues);
                    writer.Write(string.IsNullOrEmpty(p.Href) ? "<li>" + label + "</li>" : "<li><a href=\"" + System.Web.HttpUtility.HtmlAttributeEncode(p.Href.Replace("#SER", s.Name).Replace("#INDEX", i.ToString())) + "\">" + label + "</a></li>");
                }
                writer.Write("</ul>");
            }
        }

        public event Action<Chart, CustomizeLegendEventArgs> CustomizeLegend;
        public event EventHandler<ChartPaintEventArgs> PrePaint;

        /// <summary>Dundas keeps the series' points in the view state, from one request to the next, when the chart's
        /// EnableViewState is set true (its own default is false); the control's other view state is kept as before.</summary>
        private bool keepsPoints;
        public override bool EnableViewState { get => base.EnableViewState; set { base.EnableViewState = value; keepsPoints = value; } }

        protected override object SaveViewState()
        {
            if (!keepsPoints) return base.SaveViewState();
            var series = new List<object>();
            foreach (Series s in Series)
                series.Add(new object[] { s.Name, s.Points.ConvertAll(p => (object)new object[] { p.XValue, Array.ConvertAll(p.YValues, y => y.ToString("R", System.Globalization.CultureInfo.InvariantCulture)),
                    p.Label, p.AxisLabel, p.ToolTip, p.Href, p.LegendText, p.LegendHref, p.Empty, p.Attributes() }).ToArray() });
            return new System.Web.UI.Pair(base.SaveViewState(), series.ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = savedState as System.Web.UI.Pair;
            if (pair == null || !(pair.Second is object[] series)) { base.LoadViewState(savedState); return; }
            base.LoadViewState(pair.First);
            foreach (object[] s in series)
            {
                var points = Series[(string)s[0]].Points;
                points.Clear();
                foreach (object[] p in (object[])s[1])
                {
                    var point = new DataPoint { XValue = (double)p[0], YValues = Array.ConvertAll((string[])p[1], y => double.Parse(y, System.Globalization.CultureInfo.InvariantCulture)),
                        Label = (string)p[2], AxisLabel = (string)p[3], ToolTip = (string)p[4], Href = (string)p[5], LegendText = (string)p[6], LegendHref = (string)p[7], Empty = (bool)p[8] };
                    string[] attributes = (string[])p[9];
                    for (int i = 0; i < attributes.Length; i += 2) point[attributes[i]] = attributes[i + 1];
                    points.Add(point);
                }
            }
        }
    }
}

namespace Dundas.Charting.WebControl.Design { internal class NamespaceMarker { } }
namespace Dundas.Charting.WebControl.PropertyGridInternal { internal class NamespaceMarker { } }
namespace Dundas.Charting.WebControl.Utilities { internal class NamespaceMarker { } }
namespace Dundas.BubbleChart.WebControl { internal class NamespaceMarker { } }
namespace DundasWebChart.WebControl { internal class NamespaceMarker { } }
// Namespaces of the other web chart and gauge controls that pages import without using their types.
namespace WebChart { internal class NamespaceMarker { } }
namespace WebGauge { internal class NamespaceMarker { } }
