/*
 * Draws one or more months as HTML tables and keeps the selected dates in a hidden input named by
 * UniqueID, as comma-separated yyyy-MM-dd. On postback, LoadPostData reads that field and, in
 * date-picker mode, lets text typed into the box override it. If the set changes, ASP.NET then
 * calls RaisePostDataChangedEvent, which raises DateChanged. The arrows and the year selector post
 * a yyyy-MM argument, which RaisePostBackEvent stores as DateFirstMonth. The selected and special
 * dates travel in view state beside the base state, and OnPreRender copies a date set by code into
 * the text box.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Calendar2
{
    /// <summary>
    /// Has the same signature as EventHandler, so any EventHandler-shaped method can be attached to
    /// DateChanged.
    /// </summary>
    public delegate void DateChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// A month calendar, or a date picker (DatePickerMode) that opens it from an image and writes the picked
    /// date, or the one the page's code selects, into the text box TextBoxId; a date typed into that box is selected as a picked one. The selected dates post back in a hidden field (yyyy-MM-dd, comma
    /// separated); a change raises DateChanged. The arrows and the year selector move the months by postback.
    /// </summary>
    public class Calendar : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        /// <summary>The selected dates (DateTime items).</summary>
        public class SelectedDatesList : ArrayList { }

        /// <summary>
        /// The single format of both the hidden field and the view-state string, always read and
        /// written with the invariant culture so it round-trips whatever CultureName is.
        /// </summary>
        private const string IsoFormat = "yyyy-MM-dd";
        private SelectedDatesList selectedDates = new SelectedDatesList();
        /// <summary>
        /// Each item is an object[] of date (time stripped), tooltip, cssClass, cssClassOver and
        /// url, kept in view state as is; nothing removes duplicates, so adding the same date on
        /// every request keeps growing the list.
        /// </summary>
        private ArrayList specialDates = new ArrayList();
        /// <summary>
        /// Set only by RaisePostBackEvent and never saved, so the popup renders open only in the
        /// response to a month navigation.
        /// </summary>
        private bool open;

        public event DateChangedEventHandler DateChanged;

        public Calendar() : base(HtmlTextWriterTag.Div) { }

        #region Properties

        /// <summary>The first selected date; DateTime.MinValue when none. Setting it selects that date only.</summary>
        public DateTime SelectedDate
        {
            get { return selectedDates.Count > 0 ? (DateTime)selectedDates[0] : DateTime.MinValue; }
            set
            {
                selectedDates.Clear();
                if (value != DateTime.MinValue) selectedDates.Add(value);
                // Both fields live for this request only; they let OnPreRender write the date into
                // the box unless the page's code changed the box text after this setter ran.
                selectedByCode = true;
                // Null when not in picker mode or the box is not found, which OnPreRender treats
                // as "box untouched".
                boxTextWhenSelected = DatePickerMode && TextBoxId.Length > 0 && NamingContainer?.FindControl(TextBoxId) is TextBox box ? box.Text : null;
            }
        }

        // a date the page's code selects is shown in the date picker's text box, as a picked one is (a box already showing
        // that day, with its time, keeps it, and so does a box the page's code writes after it selects the date)
        private bool selectedByCode;
        private string boxTextWhenSelected;

        public SelectedDatesList SelectedDates
        {
            get { return selectedDates; }
            set { selectedDates = value ?? new SelectedDatesList(); }
        }

        /// <summary>The month shown first; by default the selected date's month, else DateToday's.</summary>
        public DateTime DateFirstMonth
        {
            // MinValue means "not set", which makes RenderContents fall back to the selected date,
            // then DateToday.
            get { return Get("DateFirstMonth", DateTime.MinValue); }
            set { ViewState["DateFirstMonth"] = value; }
        }

        public DateTime DateToday
        {
            // When nothing is stored, DateTime.Today is read afresh on each call and is not saved
            // into view state.
            get { return Get("DateToday", DateTime.Today); }
            set { ViewState["DateToday"] = value; }
        }

        /// <summary>The culture of the month and day names (e.g. es-MX); the current culture when empty.</summary>
        public string CultureName
        {
            get { return Get("CultureName", string.Empty); }
            set { ViewState["CultureName"] = value; }
        }

        /// <summary>The format of the date written into the text box; the culture's short date when empty.</summary>
        public string DateFormat
        {
            get { return Get("DateFormat", string.Empty); }
            set { ViewState["DateFormat"] = value; }
        }

        public bool DatePickerMode
        {
            get { return Get("DatePickerMode", false); }
            set { ViewState["DatePickerMode"] = value; }
        }

        public string DatePickerImagePath
        {
            get { return Get("DatePickerImagePath", string.Empty); }
            set { ViewState["DatePickerImagePath"] = value; }
        }

        /// <summary>The ID of the text box that receives the picked date.</summary>
        public string TextBoxId
        {
            get { return Get("TextBoxId", string.Empty); }
            set { ViewState["TextBoxId"] = value; }
        }

        /// <summary>The months shown side by side.</summary>
        public int Columns
        {
            get { return Get("Columns", 1); }
            set { ViewState["Columns"] = value; }
        }

        public bool ShowYearSelector
        {
            get { return Get("ShowYearSelector", false); }
            set { ViewState["ShowYearSelector"] = value; }
        }

        private T Get<T>(string key, T defaultValue)
        {
            // The cast unboxes, so a value of another type stored under the same key throws
            // InvalidCastException.
            object value = ViewState[key];
            return value == null ? defaultValue : (T)value;
        }

        #endregion

        /// <summary>Marks a date with a tooltip and CSS classes (normal, mouse over); url, when given, opens on click.</summary>
        public void AddSpecialDate(DateTime date, string tooltip, string cssClass, string cssClassOver, string url)
        {
            // Stripping the time lets RenderDay compare with == against each midnight day it
            // draws.
            specialDates.Add(new object[] { date.Date, tooltip, cssClass, cssClassOver, url });
        }

        #region State and postback

        protected override object SaveViewState()
        {
            // LoadViewState reads this exact shape: base state first, then the joined dates string
            // and the special-dates list.
            return new Pair(base.SaveViewState(), new object[] { JoinDates(), specialDates });
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            object[] own = (object[])pair.Second;
            // Replaces the selection from view state; LoadPostData, which runs later in the page
            // life cycle, then replaces it again with the posted field.
            selectedDates = ParseDates((string)own[0]);
            specialDates = (ArrayList)own[1];
        }

        private string JoinDates()
        {
            StringBuilder text = new StringBuilder();
            foreach (DateTime date in selectedDates)
                text.Append(text.Length > 0 ? "," : "").Append(date.ToString(IsoFormat, CultureInfo.InvariantCulture));
            return text.ToString();
        }

        private static SelectedDatesList ParseDates(string text)
        {
            SelectedDatesList dates = new SelectedDatesList();
            // Null gives no dates, and empty entries such as a doubled comma are dropped by the
            // split.
            foreach (string part in (text ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DateTime date;
                // Entries that fail the exact format, such as ones carrying a time, are skipped
                // without error, and those that parse have a zero time.
                if (DateTime.TryParseExact(part.Trim(), IsoFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                    dates.Add(date);
            }
            return dates;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            // A missing field leaves the view-state selection as it was and reports no change.
            if (posted == null) return false;
            SelectedDatesList dates = ParseDates(posted);
            // the date picker's text box holds the date the user sees: one typed into it (not picked) is selected too
            string format = DateFormat.Length > 0 ? DateFormat : Culture.DateTimeFormat.ShortDatePattern;
            // Null unless in picker mode with the box found and its value posted; a box whose
            // value is not posted therefore never overrides the hidden field.
            string typed = DatePickerMode && TextBoxId.Length > 0 && NamingContainer?.FindControl(TextBoxId) is TextBox box ? postCollection[box.UniqueID]?.Trim() : null;
            // When the box text matches any selected date, the posted list stands and a multi-date
            // selection is kept. Otherwise the typed text wins: an exact parse, then a loose one,
            // gives a single date, and an empty or unparsable box leaves no selection.
            if (typed != null && !dates.ToArray().Any(date => ((DateTime)date).ToString(format, Culture) == typed))
            {
                dates = new SelectedDatesList();
                if (DateTime.TryParseExact(typed, format, Culture, DateTimeStyles.None, out DateTime date) || DateTime.TryParse(typed, Culture, DateTimeStyles.None, out date))
                    dates.Add(date.Date);
            }
            // Comparing the joined strings means reordering the same dates also counts as a
            // change; a true result makes ASP.NET call RaisePostDataChangedEvent after all post
            // data is loaded.
            string before = JoinDates();
            selectedDates = dates;
            return JoinDates() != before;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (DateChanged != null) DateChanged(this, EventArgs.Empty);
        }

        /// <summary>The arrows and the year selector post the month to show (yyyy-MM).</summary>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            DateTime month;
            // Any argument that is not exactly yyyy-MM is ignored, and the selection is never
            // touched here.
            if (DateTime.TryParseExact(eventArgument, "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month))
            {
                // Stored in view state, so the shown month persists over later postbacks until it
                // is set again.
                DateFirstMonth = month;
                open = true;
            }
        }

        #endregion

        #region Rendering

        private CultureInfo Culture
        {
            // GetCultureInfo throws CultureNotFoundException for an unknown name, so a bad
            // CultureName fails at the first render or postback that reads it.
            get { return CultureName.Length > 0 ? CultureInfo.GetCultureInfo(CultureName) : CultureInfo.CurrentCulture; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebResources.Register(this, null, null, false);
            // The box is written only when all of these hold: a date was set by code in this
            // request; the date picker and its box are found; the box text is unchanged since the
            // setter ran; and the box does not already parse to the same day, so a box showing
            // that day with a time keeps its text.
            if (selectedByCode && DatePickerMode && TextBoxId.Length > 0 && NamingContainer?.FindControl(TextBoxId) is TextBox box
                && (boxTextWhenSelected == null || box.Text == boxTextWhenSelected)
                && !(DateTime.TryParse(box.Text, Culture, System.Globalization.DateTimeStyles.None, out DateTime shown) && shown.Date == SelectedDate.Date))
                box.Text = SelectedDate == DateTime.MinValue ? string.Empty
                    : SelectedDate.ToString(DateFormat.Length > 0 ? DateFormat : Culture.DateTimeFormat.ShortDatePattern, Culture);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Naming the input with UniqueID is what delivers it to LoadPostData under
            // postDataKey; its content is only digits, hyphens and commas, so it is written
            // unencoded.
            writer.Write("<input type=\"hidden\" name=\"{0}\" id=\"{1}_value\" value=\"{2}\" />", UniqueID, ClientID, JoinDates());
            if (DatePickerMode)
            {
                string image = DatePickerImagePath.Length > 0 ? "<img src=\"" + HttpUtility.HtmlAttributeEncode(ResolveClientUrl(DatePickerImagePath)) + "\" alt=\"...\" />" : "...";
                if (IsEnabled)
                    writer.Write("<a href=\"#\" onclick=\"DrameTec.Calendar.toggle('{0}');return false;\">{1}</a>", ClientID, image);
                else
                    writer.Write(image);
                writer.Write("<div id=\"{0}_popup\" style=\"position:absolute;z-index:1000;background:#fff;display:{1}\">", ClientID, open ? "block" : "none");
            }
            // Moving to the 1st is required by RenderMonth, which takes month.DayOfWeek as the
            // weekday of day 1 and counts days from it.
            DateTime first = DateFirstMonth != DateTime.MinValue ? DateFirstMonth : SelectedDate != DateTime.MinValue ? SelectedDate : DateToday;
            first = new DateTime(first.Year, first.Month, 1);
            writer.Write("<table class=\"calendarMonths\"><tr>");
            // A Columns of zero or less still draws one month, and that single month then gets
            // both the back and forward arrows.
            for (int i = 0; i < Math.Max(1, Columns); i++)
            {
                writer.Write("<td valign=\"top\">");
                RenderMonth(writer, first.AddMonths(i), i == 0, i == Math.Max(1, Columns) - 1);
                writer.Write("</td>");
            }
            writer.Write("</tr></table>");
            if (DatePickerMode) writer.Write("</div>");
        }

        private string MonthLink(DateTime month, string text)
        {
            // A disabled calendar gets no arrows, and its year shows as plain text.
            if (!IsEnabled) return string.Empty;
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, month.ToString("yyyy-MM", CultureInfo.InvariantCulture)))
                + "\">" + text + "</a>";
        }

        private void RenderMonth(HtmlTextWriter writer, DateTime month, bool first, bool last)
        {
            DateTimeFormatInfo format = Culture.DateTimeFormat;
            writer.Write("<table class=\"calendarMonth\"><tr class=\"calendarTitle\"><th>{0}</th><th colspan=\"5\">{1} ",
                first ? MonthLink(month.AddMonths(-1), "&lt;") : "", HttpUtility.HtmlEncode(format.GetMonthName(month.Month)));
            if (first && ShowYearSelector && IsEnabled)
            {
                // Relies on the generated script quoting the argument as '__year__', so that
                // replacing it sends the chosen option's value, which is yyyy-MM.
                string post = Page.ClientScript.GetPostBackEventReference(this, "__year__").Replace("'__year__'", "this.value");
                writer.Write("<select onchange=\"{0}\">", HttpUtility.HtmlAttributeEncode(post));
                // Gives 21 years centred on the shown one, and each option keeps the shown month,
                // so changing the year keeps the month.
                for (int year = month.Year - 10; year <= month.Year + 10; year++)
                    writer.Write("<option value=\"{0}-{1:00}\"{2}>{0}</option>", year, month.Month, year == month.Year ? " selected=\"selected\"" : "");
                writer.Write("</select>");
            }
            else
                writer.Write(month.Year);
            writer.Write("</th><th>{0}</th></tr><tr>", last ? MonthLink(month.AddMonths(1), "&gt;") : "");
            int firstDay = (int)format.FirstDayOfWeek;
            for (int d = 0; d < 7; d++)
                writer.Write("<th>{0}</th>", HttpUtility.HtmlEncode(format.ShortestDayNames[(firstDay + d) % 7]));
            writer.Write("</tr>");

            // The number of blank cells before day 1; with Monday first and a month starting on
            // Sunday, (0 - 1 + 7) % 7 = 6.
            int offset = ((int)month.DayOfWeek - firstDay + 7) % 7;
            int days = DateTime.DaysInMonth(month.Year, month.Month);
            string textBox = TextBoxClientId();
            string dateFormat = DateFormat.Length > 0 ? DateFormat : format.ShortDatePattern;
            // The loop runs past the last day until the cell count is a multiple of 7, padding the
            // last row; 6 blanks plus 31 days is 37 cells, so it runs to 42, which is six rows.
            for (int cell = 0; cell < offset + days || cell % 7 != 0; cell++)
            {
                if (cell % 7 == 0) writer.Write("<tr>");
                if (cell < offset || cell >= offset + days)
                    writer.Write("<td></td>");
                else
                    RenderDay(writer, month.AddDays(cell - offset), textBox, dateFormat);
                if (cell % 7 == 6) writer.Write("</tr>");
            }
            writer.Write("</table>");
        }

        private void RenderDay(HtmlTextWriter writer, DateTime day, string textBox, string dateFormat)
        {
            string css = "calendarDay";
            string tooltip = null, url = null, over = null;
            // Exact equality works because special dates are stored without a time; on several
            // matches the CSS classes add up, while tooltip, hover class and url come from the
            // last one.
            foreach (object[] special in specialDates)
                if ((DateTime)special[0] == day)
                {
                    tooltip = (string)special[1];
                    css += " " + special[2];
                    over = (string)special[3];
                    url = (string)special[4];
                }
            foreach (DateTime selected in selectedDates)
                if (selected.Date == day) css += " calendarSelected";
            if (day == DateToday.Date) css += " calendarToday";

            writer.Write("<td class=\"{0}\"", css);
            if (!string.IsNullOrEmpty(tooltip)) writer.Write(" title=\"{0}\"", HttpUtility.HtmlAttributeEncode(tooltip));
            if (!string.IsNullOrEmpty(over))
                writer.Write(" onmouseover=\"this.className+=' {0}'\" onmouseout=\"this.className=this.className.replace(' {0}','')\"", HttpUtility.HtmlAttributeEncode(over));
            if (IsEnabled)
            {
                // Without a url the client gets the ISO value for the hidden field, the formatted
                // text for the box and the box's client id; with one, a click navigates instead of
                // selecting. The pieces are JavaScript-encoded, then the whole attribute is
                // HTML-encoded.
                string script = string.IsNullOrEmpty(url)
                    ? string.Format("DrameTec.Calendar.pick(this,event,'{0}','{1}','{2}','{3}')", ClientID,
                        day.ToString(IsoFormat, CultureInfo.InvariantCulture), HttpUtility.JavaScriptStringEncode(day.ToString(dateFormat, Culture)), textBox)
                    : "window.location='" + HttpUtility.JavaScriptStringEncode(ResolveClientUrl(url)) + "'";
                writer.Write(" onclick=\"{0}\"", HttpUtility.HtmlAttributeEncode(script));
            }
            writer.Write(">{0}</td>", day.Day);
        }

        private string TextBoxClientId()
        {
            if (TextBoxId.Length == 0) return string.Empty;
            Control box = NamingContainer != null ? NamingContainer.FindControl(TextBoxId) : null;
            // Falls back to TextBoxId as written when the box is not found, and gives an empty
            // string when none is set.
            return box != null ? box.ClientID : TextBoxId;
        }

        #endregion
    }
}
