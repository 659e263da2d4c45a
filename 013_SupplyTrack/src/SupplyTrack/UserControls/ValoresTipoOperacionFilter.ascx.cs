/*
 * Filter control that offers an operation type and a start/end date range. Import ("1", selected
 * by default) and Export ("2") are added to the drop-down list only on the first load, and ASP.NET
 * view state keeps them across postbacks. A host page calls getValues to store the current inputs
 * in view state, where StartDate, EndDate and OperationType read them back. ClearFields resets the
 * inputs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class ValoresTipoOperacionFilter : System.Web.UI.UserControl
    {
        /// <summary>
        ///     Get or Set the StartDate exsternally
        /// </summary>
        public string StartDate
        {
            get
            {
                // Returns an empty string when nothing has been stored under this key yet.
                object value = this.ViewState["StartDate"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this.ViewState["StartDate"] = txtStartDate.Text;
            }
        }

        public string EndDate
        {
            get
            {
                object value = this.ViewState["EndDate"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this.ViewState["EndDate"] = txtEndDate.Text;
            }
        }

        public string OperationType
        {
            get
            {
                object value = this.ViewState["OperationType"];
                return value == null ? string.Empty : (string)value;
            }
            set
            {
                this.ViewState["OperationType"] = ddlOperationType.SelectedValue;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the list is restored from view state, so adding the items again would
            // duplicate them.
            if (!IsPostBack)
            {
                ddlOperationType.Items.Add(new ListItem() { Text = Resources.SupplyTrack.Import, Value = "1", Selected = true });
                ddlOperationType.Items.Add(new ListItem() { Text = Resources.SupplyTrack.Export, Value = "2" });
            }
        }

        public void getValues()
        {
            OperationType = ddlOperationType.SelectedValue;
            StartDate = (String.IsNullOrEmpty(txtStartDate.Text)) ? null : txtStartDate.Text;
            EndDate = (String.IsNullOrEmpty(txtEndDate.Text)) ? null : txtEndDate.Text;
        }

        public void ClearFields()
        {
            // Index 0 is the Import item, the first one added in Page_Load.
            ddlOperationType.SelectedIndex = 0;
            txtStartDate.Text = "";
            txtEndDate.Text = "";

            // new DateTime() is DateTime.MinValue, so both calendars are set to that value.
            dteStart.SelectedDate = new DateTime();
            dteEnd.SelectedDate = new DateTime();
        }
    }
}
