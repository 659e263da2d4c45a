/*
 * Filter control for the pre-discharge audit: a start/end date pair plus a choice between
 * filtering by a company from a dropdown or by RFC. On the first load the dropdown is filled with
 * the companies linked to the current user's login. The radio-button handlers enable or disable
 * the dropdown. getValues copies the date text boxes into view state, where the StartDate and
 * EndDate properties read them back. The remaining getters expose the dropdown value and radio
 * states to the hosting page.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using Resources;

namespace SupplyTrack.WEB.UserControls
{
    public class AuditoriaPreDescargaFilter : System.Web.UI.UserControl
    {
        protected Label lblStartDate;
        protected TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar dteStart;
        protected Label lblEndDate;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar dteEnd;
        protected RadioButton rdbCompany;
        protected Label lblCompany;
        protected DropDownList ddlCompany;
        protected RadioButton rdbRFC;
        protected Label lblRFC;

        public String StartDate
        {
            // A missing view-state entry reads as an empty string, never null.
            get { var value = this.ViewState["StartDate"]; return value == null ? string.Empty : (string)value; }
            // The setter ignores the assigned value and always stores the text box's current text.
            set { this.ViewState["StartDate"] = this.txtStartDate.Text; }
        }

        public String EndDate
        {
            get { var value = this.ViewState["EndDate"]; return value == null ? string.Empty : (string)value; }
            set { this.ViewState["EndDate"] = this.txtEndDate.Text; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                FillDdlCompany();
            }
        }

        public void getValues()
        {
            // Because of the setter, the null chosen for empty text is discarded, and view state
            // receives the text box text either way (an empty string when blank).
            this.StartDate = string.IsNullOrEmpty(txtStartDate.Text) ? null : this.txtStartDate.Text;
            this.EndDate = string.IsNullOrEmpty(txtEndDate.Text) ? null : this.txtEndDate.Text;
        }

        /// <summary>
        /// Resets the text boxes and sets both calendars to default(DateTime), i.e.
        /// DateTime.MinValue. View-state copies of the dates are left as they were.
        /// </summary>
        public void ClearFields()
        {
            this.txtStartDate.Text = "";
            this.txtEndDate.Text = "";
            this.dteStart.SelectedDate = new DateTime();
            this.dteEnd.SelectedDate = new DateTime();
        }

        /// <summary>
        /// Display text is rewritten in place as number plus name. For example, NumeroEntidad 12
        /// with RazonSocial "ABC" shows "12 / ABC". The value bound to each item is its "identidad"
        /// property.
        /// </summary>
        public void FillDdlCompany()
        {
            // The BLL is built with a fresh LoginInfo, while the user filter comes from the
            // current login's Login value.
            var BLL = new EntidadBLL(new LoginInfo());
            var parameters = new EntidadFinder();
            IList<Entidad> list = new List<Entidad>();
            var newList = new List<Entidad>();


            parameters.Login = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo.Login;


            list = BLL.SelectEntityByUser(parameters);


            foreach (var item in list)
            {
                item.RazonSocial = item.NumeroEntidad + " / " + item.RazonSocial;
                newList.Add(item);
            }

            ddlCompany.DataSource = newList;
            ddlCompany.DataTextField = "RazonSocial";
            ddlCompany.DataValueField = "identidad";
            ddlCompany.DataBind();
        }

        /// <summary>
        /// Selecting the company filter makes the dropdown usable and styles it with a white
        /// background.
        /// </summary>
        protected void OnCheckedChanged_rdbCompany(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }
        protected void OnCheckedChanged_rdbRFC(object sender, EventArgs e)
        {
            // Selecting the RFC filter disables the dropdown, so its selection stays as it was but
            // can't be changed.
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }

        public string GetDdlCompanyValue()
        {
            return ddlCompany.SelectedValue;
        }
        public bool GetCompanyFilterCheked()
        {
            return rdbCompany.Checked;
        }
        public bool GetRFCFilterCheked()
        {
            return rdbRFC.Checked;
        }
    }
}
