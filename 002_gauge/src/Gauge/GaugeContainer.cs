using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dundas.Gauges.WebControl
{
    /// <summary>
    /// The gauge web control: renders its GaugeCore as an image. Width and Height are the core's, in pixels.
    /// </summary>
    [Designer(typeof(GaugeDesigner))]
    [ToolboxData("<{0}:GaugeContainer runat=server></{0}:GaugeContainer>")]
    public class GaugeContainer : DataBoundControl
    {
        /// <summary>The gauge engine.</summary>
        internal readonly GaugeCore ch = new GaugeCore();
        /// <summary>The designer showing the control (design time only).</summary>
        internal GaugeDesigner cl;
        /// <summary>URL of the page being designed and of its application root (design time only).</summary>
        internal string ci = "", cj = "";
        private GaugeSerializer serializer;

        public GaugeContainer()
        {
            serializer = new GaugeSerializer(this);
        }

        [DefaultValue(typeof(Unit), "300px")]
        public override Unit Width
        {
            get { return Unit.Pixel(ch.Width); }
            set { ch.Width = (int)value.Value; }
        }

        [DefaultValue(typeof(Unit), "300px")]
        public override Unit Height
        {
            get { return Unit.Pixel(ch.Height); }
            set { ch.Height = (int)value.Value; }
        }

        [DefaultValue(ImageType.Png)]
        public ImageType ImageType { get; set; } = ImageType.Png;

        public CircularGaugeCollection CircularGauges { get { return ch.CircularGauges; } }

        public LinearGaugeCollection LinearGauges { get { return ch.LinearGauges; } }

        public NumericIndicatorCollection NumericIndicators { get { return ch.NumericIndicators; } }

        public InputValueCollection Values { get { return ch.Values; } }

        public GaugeLabelCollection Labels { get { return ch.Labels; } }

        public StateIndicatorCollection StateIndicators { get { return ch.StateIndicators; } }

        /// <summary>Saves, loads and resets the gauges (templates).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GaugeSerializer Serializer { get { return serializer; } }

        /// <summary>The element the designer has selected, or null.</summary>
        internal object a() { return ch.a(); }

        public HitTestResult HitTest(int x, int y)
        {
            if (ch.of)
            {
                using (Bitmap bmp = new Bitmap(Math.Max(1, ch.Width), Math.Max(1, ch.Height)))
                using (Graphics g = Graphics.FromImage(bmp)) ch.a(g);
            }
            return ch.HitTest(x, y);
        }

        /// <summary>Writes the gauge image to a file in the format of ImageType (Flash as PNG).</summary>
        public void SaveAsImage(string fileName)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(1, ch.Width), Math.Max(1, ch.Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) ch.a(g);
                bmp.Save(fileName, ImageType == ImageType.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
            }
        }
    }

    /// <summary>
    /// Saves and loads the gauges of a container as XML (XmlObjectSerializer over its GaugeCore) and resets them,
    /// within the content that Content, SerializableContent and NonSerializableContent select.
    /// </summary>
    public class GaugeSerializer
    {
        private readonly GaugeContainer container;
        private readonly XmlObjectSerializer xml = new XmlObjectSerializer();

        internal GaugeSerializer(GaugeContainer container)
        {
            this.container = container;
        }

        public SerializationContent Content
        {
            get { return xml.Content; }
            set { xml.Content = value; }
        }

        public string SerializableContent
        {
            get { return xml.SerializableContent; }
            set { xml.SerializableContent = value ?? ""; }
        }

        public string NonSerializableContent
        {
            get { return xml.NonSerializableContent; }
            set { xml.NonSerializableContent = value ?? ""; }
        }

        /// <summary>Saves to a file name, Stream, TextWriter or XmlWriter.</summary>
        public void Save(object destination)
        {
            xml.Serialize(container.ch, destination);
        }

        /// <summary>Loads from a file name, Stream, TextReader or XmlReader, replacing the content.</summary>
        public void Load(object source)
        {
            xml.Deserialize(container.ch, source);
            container.ch.of = true;
        }

        /// <summary>Resets the content to its defaults.</summary>
        public void Reset()
        {
            xml.ResetObjectProperties(container.ch);
            container.ch.of = true;
        }
    }
}
