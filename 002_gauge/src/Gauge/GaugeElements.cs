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
