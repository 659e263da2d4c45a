/*
 * Holds the gauges, values, labels and state indicators, and draws them into one image:
 * a(Graphics) gives each circular gauge, linear gauge and numeric indicator an equal cell from
 * left to right, draws it and stores every drawn Bounds, then draws the lamps and labels on top
 * and clears the redraw flag of. HitTest only reads those stored Bounds, so its answer is only as
 * fresh as the last drawing; GaugeContainer.HitTest redraws into a throwaway bitmap first whenever
 * of is set. A pointer whose ValueSource names an InputValue shows that value instead of its own.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.UI;

namespace Dundas.Gauges.WebControl
{
    /// <summary>
    /// The gauge engine behind GaugeContainer: holds the gauges, values and indicators, lays them out side by side,
    /// draws them (with the designer's selection frame) and hit-tests the image.
    /// </summary>
    public class GaugeCore
    {
        private readonly CircularGaugeCollection circularGauges = new CircularGaugeCollection();
        private readonly LinearGaugeCollection linearGauges = new LinearGaugeCollection();
        private readonly NumericIndicatorCollection numericIndicators = new NumericIndicatorCollection();
        private readonly InputValueCollection values = new InputValueCollection();
        private readonly GaugeLabelCollection labels = new GaugeLabelCollection();
        private readonly StateIndicatorCollection stateIndicators = new StateIndicatorCollection();
        /// <summary>
        /// Set through a(DesignElement) and may be null; a(Graphics) draws the dashed frame only
        /// when it equals one of the cell elements, so a selected pointer or range gets no frame.
        /// </summary>
        private DesignElement selected;
        private bool noSelection;

        /// <summary>Set when the image must be drawn again.</summary>
        internal bool of = true;

        [DefaultValue(300)]
        public int Width { get; set; } = 300;

        [DefaultValue(300)]
        public int Height { get; set; } = 300;

        [DefaultValue(typeof(Color), "White")]
        public Color BackColor { get; set; } = Color.White;

        public CircularGaugeCollection CircularGauges { get { return circularGauges; } }

        public LinearGaugeCollection LinearGauges { get { return linearGauges; } }

        public NumericIndicatorCollection NumericIndicators { get { return numericIndicators; } }

        public InputValueCollection Values { get { return values; } }

        public GaugeLabelCollection Labels { get { return labels; } }

        public StateIndicatorCollection StateIndicators { get { return stateIndicators; } }

        /// <summary>Selected design element.</summary>
        internal DesignElement a() { return selected; }

        /// <summary>
        /// Setting of makes the next hit test redraw, so the frame and the Bounds match the new
        /// selection.
        /// </summary>
        internal void a(DesignElement element) { selected = element; of = true; }

        /// <summary>True while the selection frame is not drawn (markup being persisted).</summary>
        internal bool b() { return noSelection; }

        /// <summary>
        /// Only hides the frame in the next drawing; unlike a(DesignElement) it leaves of
        /// unchanged.
        /// </summary>
        internal void a(bool hideSelection) { noSelection = hideSelection; }

        /// <summary>True for an object that can feed the gauges: a data source control, a list or an enumerable.</summary>
        internal static bool ajw(object dataSource)
        {
            return dataSource is IDataSource || dataSource is IListSource || dataSource is IEnumerable;
        }

        private IList Elements()
        {
            // Both drawing and hit testing follow this order, so circular gauges take the leftmost
            // cells, then linear gauges, then numeric indicators; labels and state indicators are
            // not in the list, so they take no cell and HitTest never returns them.
            ArrayList all = new ArrayList();
            all.AddRange(circularGauges);
            all.AddRange(linearGauges);
            all.AddRange(numericIndicators);
            return all;
        }

        /// <summary>The element drawn at the point, pointers and ranges before their gauge.</summary>
        internal HitTestResult HitTest(int x, int y)
        {
            // Parts are tested before their gauge because their Bounds lie inside the gauge's
            // cell. The first match wins, and for a circular gauge every range's Bounds is the
            // whole dial, so a point on the dial that misses all pointers returns the first range.
            // An element never drawn has empty Bounds and is never hit.
            foreach (DesignElement element in Elements())
            {
                if (element is GaugeBase)
                {
                    foreach (DesignElement part in ((GaugeBase)element).Pointers) if (part.Bounds.Contains(x, y)) return new HitTestResult(part);
                    foreach (DesignElement part in ((GaugeBase)element).Ranges) if (part.Bounds.Contains(x, y)) return new HitTestResult(part);
                }
                if (element.Bounds.Contains(x, y)) return new HitTestResult(element);
            }
            return new HitTestResult(null);
        }

        private double ValueOf(Pointer p)
        {
            // An empty ValueSource skips the lookup; a name that matches no InputValue gets null
            // from the indexer and falls back to the pointer's own Value.
            InputValue v = p.ValueSource.Length > 0 ? values[p.ValueSource] : null;
            return v != null ? v.Value : p.Value;
        }

        /// <summary>Draws the gauges, each in an equal cell from left to right.</summary>
        internal void a(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            IList elements = Elements();
            // Example: Width 300 with three elements gives cells of 100; the second element gets
            // the rectangle x 104, y 4, 92 wide and Height minus 8 tall, which leaves a 4-pixel
            // margin on every side.
            float cell = elements.Count == 0 ? Width : (float)Width / elements.Count;
            for (int i = 0; i < elements.Count; i++)
            {
                DesignElement e = (DesignElement)elements[i];
                RectangleF r = new RectangleF(i * cell + 4, 4, cell - 8, Height - 8);
                e.Bounds = r;
                if (e is CircularGauge) DrawCircular(g, (CircularGauge)e, r);
                else if (e is LinearGauge) DrawLinear(g, (LinearGauge)e, r);
                else DrawIndicator(g, (NumericIndicator)e, r);
                if (e == selected && !noSelection) using (Pen p = new Pen(Color.Blue) { DashStyle = DashStyle.Dash }) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
            DrawStateIndicators(g);
            DrawLabels(g);
            of = false;
        }

        private void DrawCircular(Graphics g, CircularGauge gauge, RectangleF r)
        {
            float d = Math.Min(r.Width, r.Height);
            // The dial is the largest square centred in the cell: a 92 by 292 cell gives d 92,
            // placed 100 pixels below the cell's top.
            RectangleF dial = new RectangleF(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
            g.DrawEllipse(Pens.Gray, dial);
            foreach (Range range in gauge.Ranges)
            {
                // GDI+ arc angles run clockwise from the positive x axis, so the defaults 135 and
                // 270 put the minimum at bottom left and the maximum at 405, that is bottom right;
                // a range of 25 to 75 on a 0 to 100 scale spans 202.5 to 337.5 degrees.
                float a0 = gauge.StartAngle + gauge.SweepAngle * gauge.Fraction(range.StartValue);
                float a1 = gauge.StartAngle + gauge.SweepAngle * gauge.Fraction(range.EndValue);
                // The sweep is at least 0.1 degree, so a range whose end lies at or below its
                // start still shows as a sliver instead of an arc drawn backwards.
                using (Pen pen = new Pen(range.FillColor, d / 20)) g.DrawArc(pen, RectangleF.Inflate(dial, -d / 10, -d / 10), a0, Math.Max(0.1f, a1 - a0));
                range.Bounds = dial;
            }
            PointF c = new PointF(dial.X + d / 2, dial.Y + d / 2);
            foreach (Pointer p in gauge.Pointers)
            {
                if (!p.Visible) continue;
                // Converting to radians and using cos and sin with y pointing down puts the needle
                // on the same clockwise angle that DrawArc uses; the needle is 0.4 of the dial
                // diameter long.
                double angle = (gauge.StartAngle + gauge.SweepAngle * gauge.Fraction(ValueOf(p))) * Math.PI / 180;
                PointF tip = new PointF(c.X + (float)Math.Cos(angle) * d * 0.4f, c.Y + (float)Math.Sin(angle) * d * 0.4f);
                using (Pen pen = new Pen(p.FillColor, 3)) g.DrawLine(pen, c, tip);
                // The box around the needle is padded by 3 pixels so a needle that is vertical or
                // horizontal still has an area that can be hit.
                p.Bounds = RectangleF.FromLTRB(Math.Min(c.X, tip.X) - 3, Math.Min(c.Y, tip.Y) - 3, Math.Max(c.X, tip.X) + 3, Math.Max(c.Y, tip.Y) + 3);
            }
        }

        private void DrawLinear(Graphics g, LinearGauge gauge, RectangleF r)
        {
            // The bar is a quarter of the cell wide, centred horizontally, and takes the cell's
            // full height.
            RectangleF bar = new RectangleF(r.X + r.Width / 2 - r.Width / 8, r.Y, r.Width / 4, r.Height);
            g.DrawRectangle(Pens.Gray, bar.X, bar.Y, bar.Width, bar.Height);
            foreach (Range range in gauge.Ranges)
            {
                // EndValue gives the upper edge because y grows downward; on a 200-pixel bar with
                // scale 0 to 100, a range of 20 to 50 runs from 100 to 40 pixels above the bottom,
                // drawn as a band to the right of the bar and at least 1 pixel tall.
                float y0 = bar.Bottom - bar.Height * gauge.Fraction(range.EndValue), y1 = bar.Bottom - bar.Height * gauge.Fraction(range.StartValue);
                range.Bounds = new RectangleF(bar.Right, y0, bar.Width / 2, Math.Max(1, y1 - y0));
                using (Brush b = new SolidBrush(range.FillColor)) g.FillRectangle(b, range.Bounds);
            }
            foreach (Pointer p in gauge.Pointers)
            {
                if (!p.Visible) continue;
                float h = bar.Height * gauge.Fraction(ValueOf(p));
                p.Bounds = new RectangleF(bar.X, bar.Bottom - h, bar.Width, h);
                using (Brush b = new SolidBrush(p.FillColor)) g.FillRectangle(b, p.Bounds);
            }
        }

        /// <summary>Labels at their Location, in percent of the image.</summary>
        private void DrawLabels(Graphics g)
        {
            using (Font f = new Font(FontFamily.GenericSansSerif, 8))
            {
                foreach (GaugeLabel label in labels)
                {
                    if (!label.Visible || label.Text.Length == 0) continue;
                    // Location and Size are percentages of the whole image, not of a cell: with
                    // Width 300, X 10 gives 30 pixels.
                    label.Bounds = new RectangleF(Width * label.Location.X / 100, Height * label.Location.Y / 100,
                        Width * label.Size.Width / 100, Height * label.Size.Height / 100);
                    g.DrawString(label.Text, f, Brushes.Black, label.Bounds);
                }
            }
        }

        /// <summary>State indicators as lamps along the right edge, in the colour of their current state.</summary>
        private void DrawStateIndicators(Graphics g)
        {
            // Lamps are one eighth of the image's shorter side (37.5 pixels at 300 by 300),
            // stacked downward from the top right with 4-pixel gaps.
            float d = Math.Min(Width, Height) / 8f, y = 4;
            foreach (StateIndicator indicator in stateIndicators)
            {
                // Current takes the first state whose range holds Value, both ends included; with
                // none, the lamp is grey with a black border.
                State state = indicator.Current();
                indicator.Bounds = new RectangleF(Width - d - 4, y, d, d);
                using (Brush b = new SolidBrush(state != null ? state.FillColor : Color.Gray)) g.FillEllipse(b, indicator.Bounds);
                using (Pen pen = new Pen(state != null ? state.BorderColor : Color.Black)) g.DrawEllipse(pen, indicator.Bounds);
                y += d + 4;
            }
        }

        private void DrawIndicator(Graphics g, NumericIndicator indicator, RectangleF r)
        {
            // The font size is the smaller of a third of the cell height and an eighth of its
            // width, but at least 6: a 92 by 292 cell gives 11.5.
            using (Font f = new Font(FontFamily.GenericMonospace, Math.Max(6, Math.Min(r.Height / 3, r.Width / 8))))
            {
                // The format string is built from Decimals, so with 2 a value of 3.14159 shows as
                // "3.14".
                g.DrawString(indicator.Value.ToString("F" + indicator.Decimals), f, Brushes.Black, r,
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
        }
    }
}
