/*
 * Backs a pop-up page that adds users to the distribution list given by the IdDistributionList
 * query-string value. The user picks a company in the autocomplete and a profile in the dropdown,
 * and the grid then lists the matching users. Checkbox selections are kept across postbacks and
 * grid pages in two ViewState entries: CheckBoxArray holds absolute row numbers and per-page
 * header markers, and lstLogin holds the selected logins. On Add, the page queries the users again
 * and inserts each selected login not already in the list. It then posts back the opener window
 * with 'Refresh' so the opener can update.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections.Generic;
using System.Collections;
using Resources;
using System.Data;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_AddDistributionListUsers : SupplyTrackPage 
    {
        /// <summary>
        /// Holds two kinds of entries: absolute 1-based row numbers of checked rows, as ints, and
        /// "chkHeaderSelect-&lt;pageIndex&gt;" strings for pages whose header checkbox is checked.
        /// </summary>
        protected ArrayList CheckBoxArray;
        /// <summary>
        /// Logins of the checked rows, added and removed alongside their row numbers in
        /// calculeSelected; btnAdd_Click uses it to decide which users to insert.
        /// </summary>
        protected IList<string> lstLogin;
        protected ScriptManager Manager;
        protected HtmlGenericControl lblTitle;
        protected Label lblCompany;
        protected SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acCompany;
        protected Label lblProfile;
        protected UpdatePanel upProfile;
        protected DropDownList ddlProfile;
        protected UpdatePanel upResults;
        protected Label lblMessage;
        protected GridView grdUsers;
        protected Label lblQtyUsers;
        protected Button btnAdd;

        /// <summary>
        /// Parsed again on every read; a missing or non-numeric query-string value throws instead
        /// of giving a default.
        /// </summary>
        protected int IdDistributionList
        {
            get
            {
                return int.Parse(Request.QueryString["IdDistributionList"]);
            }
        }

        /// <summary>
        /// Restores both selection lists from ViewState, so the field references point at the same
        /// objects that ViewState holds.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.ViewState["CheckBoxArray"] != null)
            {
                CheckBoxArray = (ArrayList)this.ViewState["CheckBoxArray"];
            }
            else
            {
                CheckBoxArray = new ArrayList();
            }
            if (this.ViewState["lstLogin"] != null)
            {
                lstLogin = (List<string>)this.ViewState["lstLogin"];
            }
            else
            {
                lstLogin = new List<string>();
            }

            if (!IsPostBack)
            {
                FillProfiles();
            }

            // Runs on postbacks where the grid was rebuilt from ViewState, before event handlers
            // such as paging fire, so the checkboxes posted for the current page are recorded
            // before the grid is rebound.
            if (grdUsers.Rows.Count > 0)
            {
                calculeSelected();
            }
            this.ViewState["CheckBoxArray"] = CheckBoxArray;
            this.ViewState["lstLogin"] = lstLogin;
        }

        /// <summary>
        /// The profile dropdown is enabled on the first company selection; both selection lists are
        /// replaced so old selections don't carry over to the new result set.
        /// </summary>
        protected void acCompany_Select(object sender, EventArgs e)
        {
            if (!ddlProfile.Enabled)
            {
                ddlProfile.Enabled = true;
            }
            CheckBoxArray = new ArrayList();
            lstLogin = new List<string>();
            GetUsers();
        }

        protected void ddlProfile_Change(object sender, EventArgs e)
        {
            CheckBoxArray = new ArrayList();
            lstLogin = new List<string>();
            GetUsers();
        }

        /// <summary>
        /// Inserts an item only for users who are both in a fresh query result and in lstLogin. A
        /// checked login that no longer matches the company and profile filter is skipped.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            DistributionListBLL mailsBLL = new DistributionListBLL(getLoginInfo());
            bool found = false;
            lblMessage.Visible = false;
            lblMessage.Text = string.Empty;
            LoginInfo login = getLoginInfo();

            UserBLL bll = new UserBLL(login);
            // Uses the same filter as GetUsers so the candidates match what the grid showed.
            // int.Parse throws if the company autocomplete has no numeric value.
            UserFinder pFinder = new UserFinder
            {
                IdEntidad = int.Parse(acCompany.valueID),
                Culture = login.Culture,
                UnwantedGroupsCodes = Brimelor.Shared.Enums.UserProfile.Administrator + "," + Brimelor.Shared.Enums.UserProfile.Driver,
                IdDistributionList = IdDistributionList,
                IdGroup = int.Parse(ddlProfile.SelectedValue)
            };

            IList<User> Users = bll.SelectUsersForDistributionList(pFinder);

            foreach (User quser in Users)
            {
                // Removing the login here changes the same list object that ViewState holds, so a
                // second click doesn't process it again.
                if (lstLogin.Contains(quser.Login))
                {
                    lstLogin.Remove(quser.Login);
                    DistributionItem item = new DistributionItem();
                    item.IdDistributionList = IdDistributionList;
                    item.RecipientLogin = quser.Login;
                    // Lookup before insert keeps a login from being added twice to the same list.
                    if (mailsBLL.SelectDistributionItem(item) == null)
                    {
                        item.Active = true;
                        mailsBLL.InsertItem(item);
                    }
                    found = true;
                }
            }

            // found stays false when nothing was selected, or when no selected login appears in
            // the current results.
            if (!found)
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "malert", "alert('" + Resources.SupplyTrack.SelectAtLeastUser + "');", true);
            else
            {
                // Rebinds with the same filter after the inserts; CheckBoxArray is replaced and
                // written back to ViewState so no rows are shown as checked.
                GetUsers();
                CheckBoxArray = new ArrayList();
                this.ViewState["CheckBoxArray"] = CheckBoxArray;
                lblMessage.Text = Resources.SupplyTrack.DistributionListUsersSaved;
                lblMessage.Visible = true;
                ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack('Refresh','');", true);
            }
        }

        /// <summary>
        /// Re-queries with the current company and profile and binds the result to the grid at its
        /// current PageIndex. The Add button is shown only when at least one user is found.
        /// </summary>
        protected void GetUsers()
        {
            lblMessage.Visible = false;
            lblMessage.Text = string.Empty;

            LoginInfo login = getLoginInfo();

            UserBLL bll = new UserBLL(login);
            UserFinder pFinder = new UserFinder
            {
                IdEntidad = int.Parse(acCompany.valueID),
                Culture = login.Culture,
                UnwantedGroupsCodes = Brimelor.Shared.Enums.UserProfile.Administrator + "," + Brimelor.Shared.Enums.UserProfile.Driver,
                IdDistributionList = IdDistributionList,
                IdGroup = int.Parse(ddlProfile.SelectedValue)
            };

            IList<User> Users = bll.SelectUsersForDistributionList(pFinder);
            grdUsers.DataSource = Users;
            grdUsers.DataBind();
            grdUsers.Visible = true;

            lblQtyUsers.Text = Resources.SupplyTrack.ResultsFound + ": " + Users.Count.ToString();

            if (Users.Count > 0)
                btnAdd.Visible = true;
            else
                btnAdd.Visible = false;
        }

        /// <summary>
        /// Called only on the first load; on later postbacks the dropdown items come back from
        /// ViewState.
        /// </summary>
        private void FillProfiles()
        {
            LoginInfo loginfo = getLoginInfo();
            GroupsBLL gBLL = new GroupsBLL(loginfo);
            string unwantedProfiles = Brimelor.Shared.Enums.UserProfile.Administrator + "," +
                                     Brimelor.Shared.Enums.UserProfile.Driver;
            GroupsFinder Finder = new GroupsFinder()
            {
                Culture = loginfo.Culture,
                UnwantedCodes = unwantedProfiles
            };
            IList<Groups> Groups = gBLL.Select(Finder);
            ddlProfile.DataSource = Groups;
            ddlProfile.DataTextField = "GroupName";
            ddlProfile.DataValueField = "IdGroup";
            ddlProfile.DataBind();
            // The placeholder "(---)" with value "0" stays first, so the first real profile
            // appears as the second item.
            ddlProfile.Items.Insert(0, new ListItem("(---)", "0"));
        }

        /// <summary>
        /// Rebinds the grid to the new page and then restores the checkboxes from the stored
        /// selection. For example, with PageSize 10 on page index 2, the fourth row (i = 3) maps to
        /// index 10*2 + 4 = 24.
        /// </summary>
        protected void grdUsers_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdUsers.PageIndex = e.NewPageIndex;
            GetUsers();

            if (this.ViewState["CheckBoxArray"] != null)
            {
                // This local variable hides the field but reads the same ViewState entry, which
                // Page_Load has already updated.
                ArrayList CheckBoxArray = (ArrayList)this.ViewState["CheckBoxArray"];
                var headerString = "chkHeaderSelect-" + grdUsers.PageIndex;
                if (CheckBoxArray.IndexOf(headerString) != -1)
                {
                    CheckBox cbHeader = (CheckBox)grdUsers.HeaderRow.FindControl("chkHeaderSelect");
                    cbHeader.Checked = true;
                }
                for (int i = 0; i < grdUsers.Rows.Count; i++)
                {
                    if (grdUsers.Rows[i].RowType == DataControlRowType.DataRow)
                    {
                        // A header marker for this page checks every data row, whatever row
                        // numbers are stored.
                        if (CheckBoxArray.IndexOf(headerString) != -1)
                        {
                            CheckBox cbSelect = (CheckBox)grdUsers.Rows[i].Cells[0].FindControl("cbSelect");
                            cbSelect.Checked = true;
                        }
                        else
                        {
                            int	index = (grdUsers.PageSize * grdUsers.PageIndex) + (i + 1);   
                            if (CheckBoxArray.IndexOf(index) != -1)
                            {
                                CheckBox cbSelect = (CheckBox)grdUsers.Rows[i].Cells[0].FindControl("cbSelect");
                                cbSelect.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Syncs the stored selection with the checkboxes posted for the current grid page. Row
        /// numbers are absolute across pages, so a row on page 1 with PageSize 10 and i = 0 gets
        /// 11.
        /// </summary>
        protected void calculeSelected()
        {
            var index = 0;
            bool removeelement = false;
            CheckBox cbHeader = (CheckBox)grdUsers.HeaderRow.FindControl("chkHeaderSelect");
            var headerString = "chkHeaderSelect-" + grdUsers.PageIndex;
            // A checked header adds this page's marker once. If the header was unchecked but its
            // marker was present, removeelement marks that the header was just cleared.
            if (cbHeader.Checked)
            {

                if (CheckBoxArray.IndexOf(headerString) == -1)
                {
                    CheckBoxArray.Add(headerString);
                }
            }
            else
            {
                if (CheckBoxArray.IndexOf(headerString) != -1)
                {
                    CheckBoxArray.Remove(headerString);
                    removeelement = true;
                }
            }
            for (int i = 0; i < grdUsers.Rows.Count; i++)
            {
                if (grdUsers.Rows[i].RowType == DataControlRowType.DataRow)
                {
                    var cbSelect = ((CheckBox)grdUsers.Rows[i].Cells[0].FindControl("cbSelect"));
                    var lblLogin = ((Label)grdUsers.Rows[i].Cells[0].FindControl("lblLogin"));
                    index = (grdUsers.PageSize * grdUsers.PageIndex) + (i + 1);
                    if (cbSelect.Checked)
                    {
                        if (CheckBoxArray.IndexOf(index) == -1)
                        {
                            // While the header is being cleared, a newly checked row is not added.
                            if (!removeelement)
                            {
                                CheckBoxArray.Add(index);
                                lstLogin.Add(lblLogin.Text);
                            }
                        }
                    }
                    else
                    {
                        // While the header is being cleared, every unchecked row on the page is
                        // removed. Otherwise only rows that were stored before are removed.
                        if (CheckBoxArray.IndexOf(index) != -1 || removeelement)
                        {
                            CheckBoxArray.Remove(index);
                            lstLogin.Remove(lblLogin.Text);
                        }
                    }
                }
            }
            // Writes both lists back so the selection survives the next postback even when no
            // event handler runs.
            this.ViewState["CheckBoxArray"] = CheckBoxArray;
            this.ViewState["lstLogin"] = lstLogin;
        }
    }
}
