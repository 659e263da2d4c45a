/*
 * Holds a date range and a material group selection as filter values. On the first request,
 * loadGroups fills ddlGroup with the active material groups of the logged-in company, in the
 * user's culture, and adds a "(---)" item with value -1 as the default. getValues copies the
 * current inputs into view state, and the IdGroupMaterial, StartDate and EndDate properties read
 * them back from there on later postbacks. ClearFields resets the inputs to empty dates and the -1
 * group.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public class GroupMassUpdateHistoricFilter : System.Web.UI.UserControl
    {
        protected ScriptManager ScriptManager1;
        protected HtmlTableRow trHistorial;
        protected TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar CalendarFromDate;
        protected AjaxControlToolkit.MaskedEditExtender mmeFromDate;
        protected AjaxControlToolkit.MaskedEditValidator mevFromDate;
        protected RequiredFieldValidator reqtxtStartDate;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar CalendarToDate;
        protected AjaxControlToolkit.MaskedEditExtender meeToDate;
        protected AjaxControlToolkit.MaskedEditValidator mevToDate;
        protected RequiredFieldValidator reqtxtEndDate;
        protected Label lblGroup;
        protected DropDownList ddlGroup;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Groups are bound only on the first request, because rebinding on a postback would
            // rebuild the list and reset the user's choice to -1; on postbacks the items and the
            // selection come back from view state.
            if (!IsPostBack)
                loadGroups();
        }

        private void loadGroups()
        {
            // The session's login info supplies the company and culture that scope the group query
            // below.
            LoginInfo objLoginInfo = (LoginInfo)Context.Session["objLoginInfo"];

            BLL.MaterialGroupBLL mMaterialGroupBLL = new BLL.MaterialGroupBLL(objLoginInfo);
            MaterialGroupFinder mMaterialGroupComboFinder = new MaterialGroupFinder();

            // Only active groups of the user's company are listed, with their names in the user's
            // culture.
            mMaterialGroupComboFinder.Active = true;
            mMaterialGroupComboFinder.IdCompany = objLoginInfo.IdCompany;
            mMaterialGroupComboFinder.Culture = objLoginInfo.Culture;

            IList<MaterialGroup> lstGroupMaterials = mMaterialGroupBLL.SelectAllGroups(mMaterialGroupComboFinder);
            
            // The list is emptied and its selection reset before binding, so after a repeat call
            // it holds only the freshly fetched groups.
            ddlGroup.Items.Clear();
            ddlGroup.SelectedIndex = -1;
            ddlGroup.SelectedValue = null;
            ddlGroup.ClearSelection();

            ddlGroup.DataSource = lstGroupMaterials;
            ddlGroup.DataTextField = "Name";
            ddlGroup.DataValueField = "IdMaterial";
            ddlGroup.DataBind();
            // The placeholder is added after DataBind and selected with value -1, which
            // IdGroupMaterial reports as "no group" and ClearFields restores.
            ddlGroup.Items.Add("(---)");
            ddlGroup.Items[ddlGroup.Items.Count - 1].Value = "-1";
            ddlGroup.SelectedValue = "-1";
        }

        public int IdGroupMaterial
        {
            get
            {
                // With no stored entry, for example before getValues has run, the getter returns
                // -1, the same value as the placeholder.
                object c = this.ViewState["IdGroupMaterial"];
                return c == null ? -1 : (int)c;
            }
            set { this.ViewState["IdGroupMaterial"] = int.Parse(ddlGroup.SelectedValue); }
        }

        public string StartDate
        {
            get
            {
                // With nothing stored yet, the getter returns an empty string rather than null.
                object c = this.ViewState["StartDate"];
                return c == null ? string.Empty : (string)c;
            }
            set { this.ViewState["StartDate"] = txtStartDate.Text; }
        }


        public string EndDate
        {
            get
            {
                object c = this.ViewState["EndDate"];
                return c == null ? string.Empty : (string)c;
            }
            set { this.ViewState["EndDate"] = txtEndDate.Text; }
        }

        /// <summary>
        /// This must run before the properties are read, because they return only what was last
        /// stored in view state. int.Parse succeeds because every item value is either a bound
        /// group id or the placeholder's "-1".
        /// </summary>
        public void getValues() {
            EndDate = string.IsNullOrEmpty(txtEndDate.Text) ? null : txtEndDate.Text;
            StartDate = string.IsNullOrEmpty(txtStartDate.Text) ? null : txtStartDate.Text;

            IdGroupMaterial = int.Parse(ddlGroup.SelectedValue);
        }

        /// <summary>
        /// Only the inputs are reset here; the values already in view state stay in place until
        /// getValues runs again.
        /// </summary>
        public void ClearFields()
        {
            txtEndDate.Text = string.Empty;
            CalendarFromDate.SelectedDate = DateTime.MinValue;
            txtStartDate.Text = string.Empty;
            CalendarToDate.SelectedDate = DateTime.MinValue;
            ddlGroup.SelectedValue = "-1";
        }
    }
}
