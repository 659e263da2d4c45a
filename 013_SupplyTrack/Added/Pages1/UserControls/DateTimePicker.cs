// Written for the build: the date picker user control (DateTimePicker.ascx) that pages and reports declare; no
// first-commit file holds it. It keeps the chosen date in a text box of its own, written and read in the user's culture.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public class DateTimePicker : System.Web.UI.UserControl
    {
        private readonly TextBox txtDate = new TextBox();

        protected override void CreateChildControls()
        {
            txtDate.ID = "txtDate";
            Controls.Add(txtDate);
        }

        /// <summary>The chosen date, null when the box is empty or holds no date.</summary>
        public DateTime? SelectedValue
        {
            get
            {
                EnsureChildControls();
                DateTime date;
                // as the site's other date boxes (their 99/99/9999 mask), digits typed alone are read as the date in that mask
                string text = Regex.Replace(txtDate.Text.Trim(), @"^(\d\d)(\d\d)(\d{4})$", "$1/$2/$3");
                return DateTime.TryParse(text, UserCulture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            }
            set
            {
                EnsureChildControls();
                txtDate.Text = value.HasValue ? value.Value.ToString(value.Value.TimeOfDay == TimeSpan.Zero ? "d" : "g", UserCulture) : string.Empty;
            }
        }

        /// <summary>The signed-in user's culture, as the pages set it from Session["culture"].</summary>
        private CultureInfo UserCulture
        {
            get { return CultureInfo.CreateSpecificCulture(Session["culture"].ToString()); }
        }

        public DateTime? Value
        {
            get { return SelectedValue; }
            set { SelectedValue = value; }
        }

        public bool Enabled
        {
            get { EnsureChildControls(); return txtDate.Enabled; }
            set { EnsureChildControls(); txtDate.Enabled = value; }
        }

        public void Clear()
        {
            SelectedValue = null;
        }
    }
}
