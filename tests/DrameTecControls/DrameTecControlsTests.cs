/*
 * Renders several of the library's web controls through PageHost.Render and checks the HTML,
 * client objects and hidden fields they emit. For the controls that take postbacks, the tests then
 * feed values through IPostBackDataHandler or IPostBackEventHandler. Those values come from
 * single-entry collections built by Posted.Form, and the tests check the control's state
 * afterwards.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrameTec.Calendar2;
using DrameTec.Combobox;
using DrameTec.Flyout2;
using DrameTec.Window;
using SupplyTrack.Tests.WebControls;
using Xunit;
using Calendar = DrameTec.Calendar2.Calendar;
using Editor = DrameTec.Editor.Editor;

namespace SupplyTrack.Tests.DrameTecControls
{
    static class Posted
    {
        /// <summary>
        /// Builds the one-field form collection that LoadPostData reads.
        /// </summary>
        public static NameValueCollection Form(string key, string value)
        {
            return new NameValueCollection { { key, value } };
        }
    }

    public class CalendarTests
    {
        [Fact]
        public void RendersTheMonthOfItsDateWithItsSpecialDates_AndReadsBackThePostedDateRaisingDateChanged()
        {
            // The selected date appears in the hidden field in ISO form and in the pick call both
            // in ISO form and in the dd/MM/yyyy format. The special date renders with its CSS
            // class and title.
            var calendar = new Calendar { ID = "calFecha", CultureName = "es-MX", DateFormat = "dd/MM/yyyy", SelectedDate = new DateTime(2024, 5, 3) };
            calendar.AddSpecialDate(new DateTime(2024, 5, 16), "Día festivo", "calendarHoliday", "calendarHolidayOver", string.Empty);
            string html = PageHost.Render((page, form) => form.Controls.Add(calendar));

            Assert.Contains("mayo", html);
            Assert.Contains("<input type=\"hidden\" name=\"calFecha\" id=\"calFecha_value\" value=\"2024-05-03\" />", html);
            Assert.Contains("class=\"calendarDay calendarSelected\" onclick=\"DrameTec.Calendar.pick(this,event,&#39;calFecha&#39;,&#39;2024-05-03&#39;,&#39;03/05/2024&#39;", html);
            Assert.Contains("class=\"calendarDay calendarHoliday\" title=\"Día festivo\"", html);
            Assert.Contains("WebResource.axd", html);

            bool changed = false;
            calendar.DateChanged += (s, e) => changed = true;
            var handler = (IPostBackDataHandler)calendar;
            // Posting the value the calendar already holds reports no change.
            Assert.False(handler.LoadPostData("calFecha", Posted.Form("calFecha", "2024-05-03")));
            // A comma-separated post selects several dates; the first becomes SelectedDate and
            // both are kept in SelectedDates.
            Assert.True(handler.LoadPostData("calFecha", Posted.Form("calFecha", "2024-05-20,2024-05-21")));
            handler.RaisePostDataChangedEvent();
            Assert.True(changed);
            Assert.Equal(new DateTime(2024, 5, 20), calendar.SelectedDate);
            Assert.Equal(2, calendar.SelectedDates.Count);
            // An empty post counts as a change and resets SelectedDate to DateTime.MinValue.
            Assert.True(handler.LoadPostData("calFecha", Posted.Form("calFecha", "")));
            Assert.Equal(DateTime.MinValue, calendar.SelectedDate);
        }

        [Fact]
        public void DatePicker_WritesIntoItsTextBoxAndMovesMonthsByPostback()
        {
            var box = new TextBox { ID = "control3" };
            var calendar = new Calendar { ID = "botonCal3", DatePickerMode = true, TextBoxId = "control3", CultureName = "en-US", DateToday = new DateTime(2023, 12, 10) };
            ((IPostBackEventHandler)calendar).RaisePostBackEvent("2024-02");
            string html = PageHost.Render((page, form) => { form.Controls.Add(box); form.Controls.Add(calendar); });

            Assert.Contains("DrameTec.Calendar.toggle('botonCal3')", html);
            Assert.Contains("<div id=\"botonCal3_popup\" style=\"position:absolute;z-index:1000;background:#fff;display:block\">", html);
            Assert.Contains("February", html);
            // In date-picker mode a day cell's pick call also names the text box, with the day
            // formatted for the en-US culture.
            Assert.Contains("&#39;2024-02-29&#39;,&#39;2/29/2024&#39;,&#39;control3&#39;)", html);
            Assert.Contains("__doPostBack(&#39;botonCal3&#39;,&#39;2024-03&#39;)", html);
        }
    }

    public class WindowTests
    {
        [Fact]
        public void Dialog_RendersTitleAndContentHiddenUntilVisibleOnLoad_WithItsClientObject()
        {
            var dialog = new Dialog { ID = "dlgSeals", Title = "Sellos", OnClientClose = "__doPostBack('clean','');" };
            dialog.Controls.Add(new Label { ID = "lblSello", Text = "Sello 123" });
            string hidden = PageHost.Render((page, form) => form.Controls.Add(dialog));

            // The dialog has no VisibleOnLoad, so both the dialog and its overlay render with
            // display:none.
            Assert.Contains("<div id=\"dlgSeals_overlay\" style=\"display:none;", hidden);
            Assert.Contains("id=\"dlgSeals\" style=\"display:none;", hidden);
            Assert.Contains("Sellos</div><div class=\"dtWindowContent\"><span id=\"lblSello\">Sello 123</span>", hidden);
            // The OnClientClose script is wrapped in a function that is passed to the client
            // Window object.
            Assert.Contains("window['dlgSeals'] = new DrameTec.Window('dlgSeals', function () { __doPostBack('clean',''); });", hidden);

            var window = new Window { ID = "wdwApply", VisibleOnLoad = true };
            string shown = PageHost.Render((page, form) => form.Controls.Add(window));
            Assert.Contains("id=\"wdwApply\" style=\"display:block;", shown);
            // This Window renders visible and without an overlay element.
            Assert.DoesNotContain("_overlay", shown);
        }
    }

    public class FlyoutTests
    {
        [Fact]
        public void RendersItsContentHiddenAndAttachesToItsTarget()
        {
            var flyout = new Flyout { ID = "flyCreateOrder", AttachTo = "btnCreateOrder" };
            flyout.Controls.Add(new Literal { Text = "Crear orden" });
            // The flyout's target button sits in the same panel; AttachTo is given as the target's
            // ID.
            string html = PageHost.Render((page, form) =>
            {
                var panel = new Panel { ID = "pnl" };
                form.Controls.Add(panel);
                panel.Controls.Add(new Button { ID = "btnCreateOrder" });
                panel.Controls.Add(flyout);
            });

            Assert.Contains("id=\"flyCreateOrder\" style=\"display:none;position:absolute;z-index:1002;background-color:white;\">", html);
            Assert.Contains("Crear orden", html);
            Assert.Contains("window['flyCreateOrder'] = new DrameTec.Flyout('flyCreateOrder', 'btnCreateOrder');", html);
        }
    }

    public class ComboboxTests
    {
        [Fact]
        public void RendersItsOptionsAndReadsBackThePostedValue()
        {
            var combo = new Combobox { ID = "cmbMethodType" };
            combo.Controls.Add(new Option { ID = "Option1", Value = "-1", Text = "Todos" });
            combo.AddOption("2", "Seguros", "~/Images/icons/ST-icon-insurances.png");
            combo.AddOption("3", "Facturas & TPS");
            combo.Value = "2";
            string html = PageHost.Render((page, form) => form.Controls.Add(combo));

            Assert.Contains("<select name=\"cmbMethodType\" id=\"cmbMethodType\">", html);
            Assert.Contains("<option value=\"-1\">Todos</option>", html);
            // Value "2" marks that option selected. Its icon URL is resolved from "~/" to a path
            // without a leading slash and is shown through left padding and a background.
            Assert.Contains("<option value=\"2\" selected=\"selected\" style=\"padding-left:20px;background:url('Images/icons/ST-icon-insurances.png')", html);
            Assert.Contains(">Facturas &amp; TPS</option>", html);
            // The Option added through Controls counts as index 0, so the AddOption items are
            // indexes 1 and 2.
            Assert.Equal(1, combo.SelectedIndex);

            Assert.True(((IPostBackDataHandler)combo).LoadPostData("cmbMethodType", Posted.Form("cmbMethodType", "3")));
            Assert.Equal("3", combo.Value);
            Assert.Equal(2, combo.SelectedIndex);
            // Setting SelectedIndex also moves Value to that option's value.
            combo.SelectedIndex = 0;
            Assert.Equal("-1", combo.Value);
        }
    }

    public class EditorTests
    {
        [Fact]
        public void RendersItsContentEditableAndReadsBackThePostedHtml()
        {
            var editor = new Editor { ID = "editor", Content = "<p>Aviso & <b>mantenimiento</b></p>" };
            string html = PageHost.Render((page, form) => form.Controls.Add(editor));

            Assert.Contains("contenteditable=\"true\"", html);
            Assert.Contains("<p>Aviso & <b>mantenimiento</b></p>", html);
            // The editable area shows the content as-is, while the hidden field holds it
            // URL-encoded, with spaces as %20.
            Assert.Contains("<input type=\"hidden\" name=\"editor\" id=\"editor_value\" value=\"%3Cp%3EAviso%20%26%20%3Cb%3Emantenimiento%3C%2Fb%3E%3C%2Fp%3E\" />", html);

            ((IPostBackDataHandler)editor).LoadPostData("editor", Posted.Form("editor", "%3Ch1%3ENuevo%3C%2Fh1%3E"));
            // The posted value is URL-decoded into Content.
            Assert.Equal("<h1>Nuevo</h1>", editor.Content);
        }
    }
}
