/*
 * Tests the gauge control's persistence. A sample container holds a circular gauge with a pointer
 * and a red range, a linear gauge, a numeric indicator and a named value. It is written and read
 * back through XmlObjectSerializer, saved to and loaded from a template file through the
 * container's Serializer, and partly reset under custom content rules. Other tests check the error
 * text for an unknown XML attribute, the designer's verb list and hit testing against the sample's
 * layout. Each test builds its own container from Sample, so no state passes from one test to
 * another.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using FormatterServices = System.Runtime.Serialization.FormatterServices;
using System.Xml;
using Dundas.Gauges.WebControl;
using Xunit;

namespace SupplyTrack.Tests.Gauge
{
    public class GaugeSerializerTests
    {
        /// <summary>
        /// Builds a 400x200 container with image type Bmp. The Needle pointer's ValueSource names
        /// the container value "Velocidad", which is added last with value 120, so the pointer and
        /// the value are linked by that name. The round-trip tests check these exact numbers and
        /// names.
        /// </summary>
        private static GaugeContainer Sample()
        {
            var container = new GaugeContainer { Width = 400, Height = 200, ImageType = ImageType.Bmp };
            CircularGauge speed = container.CircularGauges.Add("Speed");
            speed.Maximum = 240;
            speed.Pointers.Add("Needle").ValueSource = "Velocidad";
            speed.Pointers[0].FillColor = Color.Blue;
            Range red = speed.Ranges.Add("Danger");
            red.StartValue = 200;
            red.EndValue = 240;
            red.FillColor = Color.Red;
            container.LinearGauges.Add("Level").Pointers.Add("Bar").Value = 35.5;
            container.NumericIndicators.Add("Reading").Decimals = 1;
            container.Values.Add("Velocidad").Value = 120;
            return container;
        }

        [Fact]
        public void XmlObjectSerializer_saves_a_container_with_its_gauges_and_loads_it_back()
        {
            var ms = new MemoryStream();
            new XmlObjectSerializer().Serialize5(Sample(), ms);
            // The loaded values go into a fresh container, so each asserted value must come from
            // the stream rather than from whatever the sample set.
            var loaded = new GaugeContainer();
            new XmlObjectSerializer().Deserialize3(loaded, ms);

            Assert.Equal(400, loaded.Width.Value);
            Assert.Equal(ImageType.Bmp, loaded.ImageType);
            CircularGauge speed = loaded.CircularGauges["Speed"];
            Assert.Equal(240, speed.Maximum);
            Assert.Equal("Velocidad", speed.Pointers["Needle"].ValueSource);
            // Colors are compared as ARGB integers because Color equality also compares whether
            // the color is a named or known color, not just its channels.
            Assert.Equal(Color.Blue.ToArgb(), speed.Pointers["Needle"].FillColor.ToArgb());
            Assert.Equal(200, speed.Ranges["Danger"].StartValue);
            Assert.Equal(35.5, loaded.LinearGauges["Level"].Pointers["Bar"].Value);
            Assert.Equal(1, loaded.NumericIndicators["Reading"].Decimals);
            Assert.Equal(120, loaded.Values["Velocidad"].Value);
            // Single checks that loading adds only the one circular gauge and does not duplicate
            // it.
            Assert.Single(loaded.CircularGauges);
        }

        [Fact]
        public void Loading_an_unknown_property_fails_with_its_name()
        {
            // Needles is not a GaugeContainer property. The loader must throw, and the message
            // must carry the attribute name and the full type name exactly as asserted.
            var ex = Assert.Throws<InvalidOperationException>(() =>
                new XmlObjectSerializer().Deserialize5(new GaugeContainer(), new StringReader("<GaugeContainer Needles=\"3\" />")));
            Assert.Equal("Can't deserialize property. Unknown property name \"Needles\" in object Dundas.Gauges.WebControl.GaugeContainer", ex.Message);
        }

        [Fact]
        public void Designer_verbs_are_wizard_template_load_save_and_reset()
        {
            // Mono's System.Design does not implement the web designer base (its constructor throws): the verbs are
            // read from a designer made without it, as Visual Studio's host is not here either.
            var designer = (GaugeDesigner)FormatterServices.GetUninitializedObject(typeof(GaugeDesigner));
            // GetUninitializedObject skips every constructor, so a finalizer would run on fields
            // that were never set. Suppressing finalization keeps it from running at all.
            GC.SuppressFinalize(designer);
            DesignerVerbCollection verbs = designer.Verbs;
            Assert.Equal(new[] { "Wizard", "Load Template", "Save Template", "Reset" }, verbs.Cast<DesignerVerb>().Select(v => v.Text).ToArray());
        }

        [Fact]
        public void A_template_saved_through_the_serializer_loads_into_another_container()
        {
            // A "N"-formatted Guid (32 hex digits, no dashes) gives each run its own file. The
            // finally block deletes the file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "gauge_template_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Sample().Serializer.Save(file);
                var doc = new XmlDocument();
                doc.Load(file);
                // The saved document's root element is GaugeCore, not GaugeContainer.
                Assert.Equal("GaugeCore", doc.DocumentElement.Name);

                var other = new GaugeContainer();
                // The container gets a gauge named "Old" before loading. After the load only
                // "Speed" is left, which shows that Load replaces the existing gauges instead of
                // merging with them.
                other.CircularGauges.Add("Old");
                other.Serializer.Load(file);
                Assert.Equal(new[] { "Speed" }, other.CircularGauges.Cast<CircularGauge>().Select(g => g.Name).ToArray());
                // A height of 200 can only come from the file, because the reset test shows that
                // an unset container height is 300.
                Assert.Equal(200, other.Height.Value);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Reset_with_custom_content_keeps_the_properties_left_out()
        {
            GaugeContainer container = Sample();
            // With Custom content, "*.*" selects every property and "GaugeCore.Width" takes Width
            // back out. Reset then restores everything except Width: Width stays 400, Height
            // returns to 300 and the circular gauges are cleared.
            container.Serializer.Content = SerializationContent.Custom;
            container.Serializer.SerializableContent = "*.*";
            container.Serializer.NonSerializableContent = "GaugeCore.Width";
            container.Serializer.Reset();
            Assert.Equal(400, container.Width.Value);
            Assert.Equal(300, container.Height.Value);
            Assert.Empty(container.CircularGauges);
        }

        [Fact]
        public void HitTest_finds_the_gauge_under_the_point()
        {
            GaugeContainer container = Sample();
            // Points are in pixels of the 400x200 sample. (60, 20) falls on the circular gauge and
            // (350, 20) on the numeric indicator, and Same requires the very instances held in the
            // collections.
            Assert.Same(container.CircularGauges[0], container.HitTest(60, 20).Object);
            Assert.Same(container.NumericIndicators[0], container.HitTest(350, 20).Object);
        }
    }
}
