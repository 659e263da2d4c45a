using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Dundas.Gauges.WebControl
{
    /// <summary>An element of the gauge container that the designer can select (gauges, pointers, ranges, values).</summary>
    public abstract class DesignElement
    {
        private string name = "";

        public string Name
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        /// <summary>Where the element was last drawn, for hit testing.</summary>
        internal RectangleF Bounds;
    }

    /// <summary>Named elements of one kind; Add(name) creates one.</summary>
    public class ElementCollection<T> : CollectionBase where T : DesignElement, new()
    {
        public T this[int index]
        {
            get { return (T)List[index]; }
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in List) if (item.Name == name) return item;
                return null;
            }
        }

        public int Add(T item)
        {
            return List.Add(item);
        }

        public T Add(string name)
        {
            T item = new T();
            item.Name = name;
            List.Add(item);
            return item;
        }
    }

    public class PointerCollection : ElementCollection<Pointer> { }
    public class RangeCollection : ElementCollection<Range> { }
    public class CircularGaugeCollection : ElementCollection<CircularGauge> { }
    public class LinearGaugeCollection : ElementCollection<LinearGauge> { }
    public class NumericIndicatorCollection : ElementCollection<NumericIndicator> { }
    public class InputValueCollection : ElementCollection<InputValue> { }
    public class LinearScaleCollection : ElementCollection<LinearScale> { }
    public class GaugeLabelCollection : ElementCollection<GaugeLabel> { }
    public class StateIndicatorCollection : ElementCollection<StateIndicator> { }
    public class StateCollection : ElementCollection<State> { }

    /// <summary>Position of an element, in percent of its parent (0..100).</summary>
    public class GaugeLocation
    {
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Size of an element, in percent of its parent (0..100).</summary>
    public class GaugeSize
    {
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    /// <summary>A needle or marker showing a value on its gauge's scale.</summary>
    public class Pointer : DesignElement
    {
        [DefaultValue(0.0)]
        public double Value { get; set; }

        /// <summary>Name of the InputValue that drives the pointer.</summary>
        [DefaultValue("")]
        public string ValueSource { get; set; } = "";

        [DefaultValue(typeof(Color), "OrangeRed")]
        public Color FillColor { get; set; } = Color.OrangeRed;

        /// <summary>Second colour of the fill; Empty fills with FillColor alone.</summary>
        [DefaultValue(typeof(Color), "")]
        public Color FillGradientEndColor { get; set; } = Color.Empty;

        [DefaultValue(true)]
        public bool Visible { get; set; } = true;

        [DefaultValue("")]
        public string ToolTip { get; set; } = "";
    }

    /// <summary>A pointer of a linear gauge: the same pointer, seen through the names the linear gauge gives it.</summary>
    public class LinearPointer
    {
        private readonly Pointer pointer;

        public LinearPointer(Pointer pointer)
        {
            this.pointer = pointer ?? new Pointer();
        }

        public static implicit operator LinearPointer(Pointer pointer)
        {
            return pointer == null ? null : new LinearPointer(pointer);
        }

        public string Name { get { return pointer.Name; } set { pointer.Name = value; } }
        public double Value { get { return pointer.Value; } set { pointer.Value = value; } }
        public Color FillColor { get { return pointer.FillColor; } set { pointer.FillColor = value; } }
        public Color FillGradientEndColor { get { return pointer.FillGradientEndColor; } set { pointer.FillGradientEndColor = value; } }
        public bool Visible { get { return pointer.Visible; } set { pointer.Visible = value; } }
        public string ToolTip { get { return pointer.ToolTip; } set { pointer.ToolTip = value; } }
    }

    /// <summary>The scale of a linear gauge: its range, margins (percent of the gauge) and the colours of its bar.</summary>
    public class LinearScale : DesignElement
    {
        [DefaultValue(0.0)]
        public double Minimum { get; set; }

        [DefaultValue(100.0)]
        public double Maximum { get; set; } = 100;

        [DefaultValue(10f)]
        public float StartMargin { get; set; } = 10;

        [DefaultValue(10f)]
        public float EndMargin { get; set; } = 10;

        [DefaultValue(typeof(Color), "Gainsboro")]
        public Color FillColor { get; set; } = Color.Gainsboro;

        [DefaultValue(typeof(Color), "")]
        public Color FillGradientEndColor { get; set; } = Color.Empty;
    }

    /// <summary>A text of the container, at Location (percent of the container).</summary>
    public class GaugeLabel : DesignElement
    {
        private readonly GaugeLocation location = new GaugeLocation();
        private readonly GaugeSize size = new GaugeSize { Width = 20, Height = 10 };

        [DefaultValue("")]
        public string Text { get; set; } = "";

        [DefaultValue(true)]
        public bool Visible { get; set; } = true;

        public GaugeLocation Location { get { return location; } }

        public GaugeSize Size { get { return size; } }
    }

    /// <summary>A value range of a state indicator and the colours it shows in.</summary>
    public class State : DesignElement
    {
        [DefaultValue(0.0)]
        public double StartValue { get; set; }

        [DefaultValue(0.0)]
        public double EndValue { get; set; }

        [DefaultValue(typeof(Color), "Lime")]
        public Color FillColor { get; set; } = Color.Lime;

        [DefaultValue(typeof(Color), "")]
        public Color FillGradientEndColor { get; set; } = Color.Empty;

        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor { get; set; } = Color.Black;
    }

    /// <summary>A lamp showing the state whose range holds Value.</summary>
    public class StateIndicator : DesignElement
    {
        private readonly StateCollection states = new StateCollection();

        [DefaultValue(0.0)]
        public double Value { get; set; }

        [DefaultValue("")]
        public string ToolTip { get; set; } = "";

        public StateCollection States { get { return states; } }

        /// <summary>The first state whose range holds Value, or null.</summary>
        internal State Current()
        {
            foreach (State s in states) if (Value >= s.StartValue && Value <= s.EndValue) return s;
            return null;
        }
    }

    /// <summary>A coloured band of the scale between two values.</summary>
    public class Range : DesignElement
    {
        [DefaultValue(0.0)]
        public double StartValue { get; set; }

        [DefaultValue(0.0)]
        public double EndValue { get; set; }

        [DefaultValue(typeof(Color), "Lime")]
        public Color FillColor { get; set; } = Color.Lime;
    }

    /// <summary>A gauge with a scale from Minimum to Maximum, its pointers and its ranges.</summary>
    public abstract class GaugeBase : DesignElement
    {
        private readonly PointerCollection pointers = new PointerCollection();
        private readonly RangeCollection ranges = new RangeCollection();

        [DefaultValue(0.0)]
        public double Minimum { get; set; }

        [DefaultValue(100.0)]
        public double Maximum { get; set; } = 100;

        [Editor(typeof(PointerEditor), typeof(UITypeEditor))]
        public PointerCollection Pointers
        {
            get { return pointers; }
        }

        [Editor(typeof(RangeEditor), typeof(UITypeEditor))]
        public RangeCollection Ranges
        {
            get { return ranges; }
        }

        /// <summary>Fraction 0..1 of the scale where a value lies.</summary>
        internal float Fraction(double value)
        {
            double span = Maximum - Minimum;
            return span == 0 ? 0 : (float)Math.Max(0, Math.Min(1, (value - Minimum) / span));
        }
    }

    /// <summary>Dial gauge: the scale runs clockwise from StartAngle over SweepAngle degrees.</summary>
    public class CircularGauge : GaugeBase
    {
        [DefaultValue(135f)]
        public float StartAngle { get; set; } = 135;

        [DefaultValue(270f)]
        public float SweepAngle { get; set; } = 270;
    }

    /// <summary>Bar gauge: the scale runs from bottom to top.</summary>
    public class LinearGauge : GaugeBase
    {
        private readonly LinearScaleCollection scales = new LinearScaleCollection();
        private readonly GaugeSize size = new GaugeSize();

        public LinearScaleCollection Scales { get { return scales; } }

        /// <summary>Size of the gauge, in percent of the container.</summary>
        public GaugeSize Size { get { return size; } }
    }

    /// <summary>Digital read-out of a value.</summary>
    public class NumericIndicator : DesignElement
    {
        [DefaultValue(0.0)]
        public double Value { get; set; }

        [DefaultValue(2)]
        public int Decimals { get; set; } = 2;
    }

    /// <summary>A named input value that pointers and indicators show.</summary>
    public class InputValue : DesignElement
    {
        [DefaultValue(0.0)]
        public double Value { get; set; }
    }

    /// <summary>What lies at a point of the gauge image.</summary>
    public class HitTestResult
    {
        internal HitTestResult(object obj)
        {
            Object = obj;
        }

        /// <summary>The element hit, or null.</summary>
        public object Object { get; private set; }
    }
}
