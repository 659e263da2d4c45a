/*
 * Tests that each Interface control renders its input markup and its client-side constructor
 * script when hosted in a page through PageHost. Each test then hands posted form values straight
 * to the same control instance through IPostBackDataHandler or IPostBackEventHandler, with no
 * second request. Post builds those form values from alternating key and value strings. Rendering
 * comes first in each test, and the readback asserts run against state the postback calls leave on
 * the control.
 */
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obout.Interface;
using Xunit;

namespace SupplyTrack.Tests.WebControls
{
    public class InterfaceControlsTests
    {
        static NameValueCollection Post(params string[] pairs)
        {
            var values = new NameValueCollection();
            // Pairs are read two at a time, so Post("a","1","b","2") gives a=1 and b=2. A trailing
            // key with no value would index past the end of the array.
            for (int i = 0; i < pairs.Length; i += 2) values.Add(pairs[i], pairs[i + 1]);
            return values;
        }

        [Fact]
        public void CheckBox_RendersItsInputAndReadsBackCheckedAndState()
        {
            var box = new OboutCheckBox { ID = "chkActivo", Text = "Activo" };
            string html = PageHost.Render((page, form) => form.Controls.Add(box));

            Assert.Contains("type=\"checkbox\" name=\"chkActivo\"", html);
            Assert.Contains("new Obout.Interface.OboutCheckBox(\"chkActivo\"", html);
            // The check value "on" is posted under the control's name, alongside a companion
            // "StateCont" key. The asserts below tie the posted state "2" to
            // OboutCheckBoxState.Checked, and the true result reports that the posted data changed
            // the control.
            Assert.True(((IPostBackDataHandler)box).LoadPostData("chkActivo", Post("chkActivo", "on", "chkActivoStateCont", "2")));
            Assert.True(box.Checked);
            Assert.Equal(OboutCheckBoxState.Checked, box.State);
        }

        [Fact]
        public void RadioButton_RendersItsInputAndReadsBackChecked()
        {
            var radio = new OboutRadioButton { ID = "rbImportacion", GroupName = "tipo", Text = "Importación" };
            string html = PageHost.Render((page, form) => form.Controls.Add(radio));

            Assert.Contains("new Obout.Interface.OboutRadioButton(\"rbImportacion\"", html);
            // A radio button posts under its GroupName, not its ID, and the posted value is the ID
            // of the chosen button. That is why the key is "tipo" and the value is
            // "rbImportacion".
            Assert.True(((IPostBackDataHandler)radio).LoadPostData("tipo", Post("tipo", "rbImportacion")));
            Assert.True(radio.Checked);
        }

        [Fact]
        public void DropDownList_RendersItsItemsAndReadsBackTheSelectedValue()
        {
            var list = new OboutDropDownList { ID = "ddlAduana" };
            list.Items.Add(new ListItem("Nogales", "240"));
            list.Items.Add(new ListItem("Laredo & Colombia", "800"));
            string html = PageHost.Render((page, form) => form.Controls.Add(list));

            // Each item renders its text in b and its value in i, with the text HTML-encoded, so
            // "&" appears as "&amp;".
            Assert.Contains("<li><b>Laredo &amp; Colombia</b><i>800</i></li>", html);
            // The selected value travels in this hidden input named after the control, which is
            // the key LoadPostData reads below.
            Assert.Contains("<input name=\"ddlAduana\" id=\"ddlAduana\" type=\"hidden\" />", html);
            Assert.Contains("new Obout.Interface.OboutDropDownList(\"ddlAduana\"", html);
            Assert.True(((IPostBackDataHandler)list).LoadPostData("ddlAduana", Post("ddlAduana", "800")));
            Assert.Equal("800", list.SelectedValue);
        }

        [Fact]
        public void Buttons_RenderUnderTheirNameAndRaiseClick()
        {
            var button = new OboutButton { ID = "btnGuardar", Text = "Guardar" };
            var image = new OboutImageButton { ID = "btnBuscar", ImageUrl = "~/img/buscar.png", ImageUrl_Over = "~/img/buscar_o.png" };
            // x starts at -1, so the check for 7 fails both when Click never fires and when it
            // fires with a default coordinate of 0.
            bool saved = false; int x = -1;
            button.Click += (s, e) => saved = true;
            image.Click += (s, e) => x = e.X;
            string html = PageHost.Render((page, form) => { form.Controls.Add(button); form.Controls.Add(image); });

            Assert.Contains("type=\"submit\" name=\"btnGuardar\" value=\"Guardar\"", html);
            Assert.Contains("new Obout.Interface.OboutButton(\"btnGuardar\"", html);
            // The normal and hover image URLs reach the script under keys N and O, still in their
            // "~/" form.
            Assert.Contains("new Obout.Interface.OboutImageButton(\"btnBuscar\",\"btnBuscar\",true,false,{\"N\":\"~/img/buscar.png\",\"O\":\"~/img/buscar_o.png\"", html);
            ((IPostBackEventHandler)button).RaisePostBackEvent("");
            ((IPostBackDataHandler)image).LoadPostData("btnBuscar", Post("btnBuscar.x", "7", "btnBuscar.y", "3"));
            ((IPostBackEventHandler)image).RaisePostBackEvent("");
            // The image button takes its X from the posted "btnBuscar.x" key. It only knows that
            // value because LoadPostData runs before RaisePostBackEvent.
            Assert.True(saved);
            Assert.Equal(7, x);
        }
    }
}
