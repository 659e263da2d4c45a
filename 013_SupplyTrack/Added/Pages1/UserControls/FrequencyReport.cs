// Written for the build: no first-commit file holds the frequency user control (FrequencyReport.ascx) that the schedule
// pages declare (ScheduleReport, Pag_SendNADFileFTP). Frequency types are those of ReportFrecuencyTypeBLL: 1 = every
// Each days; 2 = every Each weeks on the days of FrecuencyValues (seven entries, Sunday first, "X" = selected, as
// Pag_SendNADFileFTP.Frequency reads them); 3 = day Each of every Months months.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class FrequencyReport : System.Web.UI.UserControl
    {
        protected RadioButtonList rblFrecuency;
        protected TextBox txtEachDays;
        protected TextBox txtEachWeeks;
        protected CheckBoxList chkWeekDays;
        protected TextBox txtDayOfMonth;
        protected TextBox txtEachMonths;

        private static readonly string[] WeekDaysEs = { "Domingo", "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado" };
        private static readonly string[] WeekDaysEn = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        /// <summary>Selected frequency type (1 daily, 2 weekly, 3 monthly).</summary>
        public int IdFrecuency
        {
            get { return (int)(ViewState["IdFrecuency"] ?? -1); }
            set { ViewState["IdFrecuency"] = value; }
        }

        /// <summary>Days (daily), weeks (weekly) or day of the month (monthly).</summary>
        public int Each
        {
            get { return (int)(ViewState["Each"] ?? 0); }
            set { ViewState["Each"] = value; }
        }

        /// <summary>Every how many months (monthly).</summary>
        public int Months
        {
            get { return (int)(ViewState["Months"] ?? 0); }
            set { ViewState["Months"] = value; }
        }

        /// <summary>The week days (weekly): seven entries separated by commas, "X" for a selected day.</summary>
        public string FrecuencyValues
        {
            get { return (string)(ViewState["FrecuencyValues"] ?? string.Empty); }
            set { ViewState["FrecuencyValues"] = value; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (rblFrecuency == null) { rblFrecuency = new RadioButtonList { ID = "rblFrecuency", RepeatDirection = RepeatDirection.Horizontal }; Controls.Add(rblFrecuency); }
            if (txtEachDays == null) { txtEachDays = new TextBox { ID = "txtEachDays" }; Controls.Add(txtEachDays); }
            if (txtEachWeeks == null) { txtEachWeeks = new TextBox { ID = "txtEachWeeks" }; Controls.Add(txtEachWeeks); }
            if (chkWeekDays == null) { chkWeekDays = new CheckBoxList { ID = "chkWeekDays", RepeatDirection = RepeatDirection.Horizontal }; Controls.Add(chkWeekDays); }
            if (txtDayOfMonth == null) { txtDayOfMonth = new TextBox { ID = "txtDayOfMonth" }; Controls.Add(txtDayOfMonth); }
            if (txtEachMonths == null) { txtEachMonths = new TextBox { ID = "txtEachMonths" }; Controls.Add(txtEachMonths); }
        }

        /// <summary>Loads the frequency types and the week days in the language of the culture.</summary>
        public void Inicializar(string culture)
        {
            EnsureChildControls();

            IList<ReportFrecuencyType> types = new ReportFrecuencyTypeBLL(SupplyTrackPage.getLoginInfo()).SelectAllReportFrecuency(new ReportFrecuencyType { Culture = culture });
            rblFrecuency.Items.Clear();
            if (types != null)
                foreach (ReportFrecuencyType type in types)
                    rblFrecuency.Items.Add(new ListItem(type.FrecuencyName, type.IdReportFrecuencyType.ToString()));
            if (rblFrecuency.Items.Count > 0) rblFrecuency.SelectedIndex = 0;

            string[] days = culture != null && culture.StartsWith("en", StringComparison.OrdinalIgnoreCase) ? WeekDaysEn : WeekDaysEs;
            chkWeekDays.Items.Clear();
            for (int i = 0; i < days.Length; i++)
                chkWeekDays.Items.Add(new ListItem(days[i], i.ToString()));
        }

        /// <summary>Reads the frequency the user entered into IdFrecuency, Each, Months and FrecuencyValues.</summary>
        public void setValues()
        {
            EnsureChildControls();
            int value;
            IdFrecuency = int.TryParse(rblFrecuency.SelectedValue, out value) ? value : -1;
            Each = 0;
            Months = 0;
            FrecuencyValues = string.Empty;

            switch (IdFrecuency)
            {
                case 1:
                    Each = int.TryParse(txtEachDays.Text, out value) ? value : 0;
                    break;
                case 2:
                    Each = int.TryParse(txtEachWeeks.Text, out value) ? value : 0;
                    string[] selected = new string[7];
                    for (int i = 0; i < 7; i++)
                        selected[i] = i < chkWeekDays.Items.Count && chkWeekDays.Items[i].Selected ? "X" : string.Empty;
                    FrecuencyValues = string.Join(",", selected);
                    break;
                case 3:
                    Each = int.TryParse(txtDayOfMonth.Text, out value) ? value : 0;
                    Months = int.TryParse(txtEachMonths.Text, out value) ? value : 0;
                    break;
            }
        }

        /// <summary>Shows a saved frequency: its type, each value, day of the month (monthly) and week days (weekly).</summary>
        public void getValues(int idFrecuency, int eachValue, int dayOfMonth, string frecuencyValues)
        {
            EnsureChildControls();
            IdFrecuency = idFrecuency;
            FrecuencyValues = frecuencyValues ?? string.Empty;
            ListItem item = rblFrecuency.Items.FindByValue(idFrecuency.ToString());
            if (item != null) { rblFrecuency.ClearSelection(); item.Selected = true; }

            switch (idFrecuency)
            {
                case 1:
                    Each = eachValue;
                    txtEachDays.Text = eachValue.ToString();
                    break;
                case 2:
                    Each = eachValue;
                    txtEachWeeks.Text = eachValue.ToString();
                    string[] values = FrecuencyValues.Split(',');
                    for (int i = 0; i < chkWeekDays.Items.Count; i++)
                        chkWeekDays.Items[i].Selected = i < values.Length && values[i] == "X";
                    break;
                case 3:
                    Each = dayOfMonth;
                    Months = eachValue;
                    txtDayOfMonth.Text = dayOfMonth.ToString();
                    txtEachMonths.Text = eachValue.ToString();
                    break;
            }
        }
    }
}
