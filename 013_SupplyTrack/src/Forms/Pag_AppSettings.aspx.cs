/*
 * Manages application settings through a search form and an editable GridView. A search builds a
 * finder from the text box, the category drop-down and the active radio list, and stores the
 * result list in ViewState under "listaSettings". Paging, edit, cancel, update and delete then
 * rebind from that stored list instead of querying again. Inserts use footer-row controls that
 * btnAdd reveals and cancelInsert hides. When no rows exist, fillEmpty binds a single placeholder
 * row with its edit and delete buttons hidden, so the grid and its footer still render.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Drawing;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AppSettings : SupplyTrackPage
    {
        #region Page events

        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first request only, binds the placeholder row so the footer insert controls
            // exist, and loads the categories; postbacks rely on view state for both.
            if (!this.IsPostBack)
            {
                this.fillEmpty();
                fillDropCategory();
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Queries fresh results into ViewState and leaves edit mode before binding, so no row
            // of the new list opens in edit at the old index.
            this.search();
            grdResults.EditIndex = -1;
            this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Switches the footer into insert mode by showing the input fields and swapping the
            // Add button for Insert and Cancel; cancelInsert reverses each of these steps.
            this.grdResults.FooterRow.FindControl("txtAddCategory").Visible = true;
            this.grdResults.FooterRow.FindControl("txtAddKey").Visible = true;
            this.grdResults.FooterRow.FindControl("ddlAddType").Visible = true;
            this.grdResults.FooterRow.FindControl("txtAddDescription").Visible = true;
            this.grdResults.FooterRow.FindControl("btnAdd").Visible = false;
            this.grdResults.FooterRow.FindControl("btnInsert").Visible = true;
            this.grdResults.FooterRow.FindControl("btnAddCancel").Visible = true;
        }

        protected void btnAddCancel_Click(object sender, EventArgs e)
        {
            this.cancelInsert();
        }

        protected void btnInsert_Click(object sender, EventArgs e)
        {
            // Reads the new setting from the footer, inserts it, then reloads it by the returned
            // id so the grid shows the values as stored.
            this.grdResults.EditIndex = -1;
            AppSettingsBLL objAppSettingsBLL = new AppSettingsBLL(getLoginInfo());
            AppSettings objAppSettingsNew = new AppSettings();

            try
            {
                objAppSettingsNew.Category = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddCategory")).Text;
                objAppSettingsNew.Key = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddKey")).Text;
                objAppSettingsNew.Type = ((DropDownList)this.grdResults.FooterRow.FindControl("ddlAddType")).SelectedValue;
                objAppSettingsNew.Description = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddDescription")).Text;

                // Value and Active are not read from the footer, so they go in as the new
                // AppSettings object holds them.
                int idAppSettings = objAppSettingsBLL.InsertAppSettings(
                                        objAppSettingsNew.Key,
                                        objAppSettingsNew.Value,
                                        objAppSettingsNew.Description,
                                        objAppSettingsNew.Type,
                                        objAppSettingsNew.Category,
                                        objAppSettingsNew.Active);

                objAppSettingsNew = objAppSettingsBLL.SelectAppSettingsById(idAppSettings);

                // The stored search results are replaced by a one-item list holding only the
                // inserted row, so paging and edits work on that row alone until the next search.
                IList<AppSettings> catalogo = new List<AppSettings>();
                catalogo.Add(objAppSettingsNew);
                this.ViewState.Add("listaSettings", catalogo);
                this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
                // cancelInsert runs after the rebind, so it hides and clears the fields on the
                // footer row that this DataBind created.
                this.cancelInsert();
            }
            catch (Exception ex)
            {
                // Any failure while reading controls, inserting or reloading is shown in the
                // footer error label, and the footer stays in insert mode so the input can be
                // corrected.
                Label lblAddError = (Label)this.grdResults.FooterRow.FindControl("lblAddError");
                lblAddError.Text = ex.Message;
                lblAddError.Visible = true;
                lblAddError.ForeColor = Color.Red;
            }
        }

        protected void grdResultsPageIndexChanged(object sender, GridViewPageEventArgs e)
        {
            this.grdResults.PageIndex = e.NewPageIndex;
            this.grdResults.EditIndex = -1;
            this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
        }

        protected void grdResultsRowEdit(object sender, GridViewEditEventArgs e)
        {
            // Only EditIndex changes here; the edit template for that row appears on the rebind.
            this.grdResults.EditIndex = e.NewEditIndex;
            this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
        }

        protected void grdResultsCancelCommand(object sender, GridViewCancelEditEventArgs e)
        {
            // Setting Cancel stops the default handling; edit mode is left by resetting EditIndex
            // and rebinding.
            e.Cancel = true;
            this.grdResults.EditIndex = -1;
            this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
        }

        protected void grdResultsRowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Reloads the setting by the row's data key, overwrites only Active and Value from the
            // edit-row controls, saves it, and then patches the matching item in the stored list
            // so the grid reflects the change without a new search.
            GridViewRow row = grdResults.Rows[e.RowIndex];

            try
            {
                //GET
                AppSettings objAppSettings = new AppSettings();
                AppSettingsBLL objAppSettingsBLL = new AppSettingsBLL(getLoginInfo());
                // DataKeys is indexed by row, so if row 2 has key 17, the setting with id 17 is
                // read back.
                objAppSettings = objAppSettingsBLL.SelectAppSettingsById(int.Parse(this.grdResults.DataKeys[e.RowIndex].Value.ToString()));
                CheckBox cbActive = (CheckBox)row.FindControl("chkActive");
                objAppSettings.Active = cbActive.Checked;
                TextBox txtValue = (TextBox)row.FindControl("txtValue");
                objAppSettings.Value = txtValue.Text;
                //UPDATE
                objAppSettingsBLL.UpdateAppSettings(objAppSettings);

                this.grdResults.EditIndex = -1;
                // The list from ViewState is changed in place; the later bindData and the view
                // state saved for the next postback both see the new values.
                foreach (AppSettings app in (IList<AppSettings>)this.ViewState["listaSettings"])
                {
                    if (app.IdAppSettings == objAppSettings.IdAppSettings)
                    {
                        app.Value = objAppSettings.Value;
                        app.Active = objAppSettings.Active;
                    }
                }
                this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
            }
            catch (Exception ex)
            {
                // On failure the message goes to the row's own error label; the row stays in edit
                // mode because EditIndex was not reset.
                Label lblValueError = (Label)row.FindControl("lblValueError");
                lblValueError.Text = ex.Message;
                lblValueError.Visible = true;
                lblValueError.ForeColor = Color.Red;
            }
        }


        protected void grdResultsRowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // Deletes in the database first, then removes the matching id from the stored list.
            AppSettingsBLL objAppSettingsBLL = new AppSettingsBLL(getLoginInfo());
            int idAppSettings = int.Parse(this.grdResults.DataKeys[e.RowIndex].Value.ToString());
            objAppSettingsBLL.DeleteAppSettings(idAppSettings);

            for (int i = 0; i < ((IList<AppSettings>)this.ViewState["listaSettings"]).Count; i++)
            {
                if (((IList<AppSettings>)this.ViewState["listaSettings"])[i].IdAppSettings == idAppSettings)
                {
                    ((IList<AppSettings>)this.ViewState["listaSettings"]).RemoveAt(i);
                }
            }

            // An emptied list binds the placeholder directly, so unlike bindData no no-results
            // message is shown.
            if (((IList<AppSettings>)this.ViewState["listaSettings"]).Count > 0)
                this.bindData((IList<AppSettings>)this.ViewState["listaSettings"]);
            else
                this.fillEmpty();
        }

        #endregion Page events

        #region Searches

        private void search()
        {
            AppSettingsBLL appSettingsBLL = new AppSettingsBLL(getLoginInfo());
            AppSettingsFinder appSettingsFinder = new AppSettingsFinder();
            appSettingsFinder.Text = txtSearch.Text;
            // The filter compares the item text with the "(---)" entry that fillDropCategory
            // inserts, not its value of -1.
            if (ddlCategory.SelectedItem.ToString() != "(---)")
                appSettingsFinder.Category = ddlCategory.SelectedItem.ToString();
            // Active is tri-state: "1" gives true, "0" gives false, and any other selection leaves
            // it null.
            if (rblActive.SelectedValue == "1")
                appSettingsFinder.Active = true;
            else
                if (rblActive.SelectedValue == "0")
                    appSettingsFinder.Active = false;
                else
                    appSettingsFinder.Active = null;
            // Every later grid event reads this key, so a search or an insert must have stored a
            // list first.
            this.ViewState.Add("listaSettings", appSettingsBLL.SearchAppSettings(appSettingsFinder));
        }

        #endregion Searches

        #region Methods

        private void bindData(IList<AppSettings> lista)
        {
            if (lista.Count > 0)
            {
                this.lblResults.Visible = false;
                foreach (AppSettings app in lista)
                {
                    // Fills a year-month-day text with zero-padded month and day from
                    // ModifiedDateUTC on each item before binding.
                    app.ModifiedDateShort = app.ModifiedDateUTC.ToString("yyyy-MM-dd");
                }
                this.grdResults.DataSource = lista;
                this.grdResults.DataBind();
            }
            else
            {
                // An empty list shows the no-results message and binds the placeholder row.
                this.lblResults.Visible = true;
                this.lblResults.Text = Resources.SupplyTrack.NullSearch;
                this.fillEmpty();
            }
        }

        private void cancelInsert()
        {
            this.grdResults.FooterRow.FindControl("txtAddCategory").Visible = false;
            TextBox txtAddCategory = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddCategory"));
            txtAddCategory.Text = "";

            this.grdResults.FooterRow.FindControl("txtAddKey").Visible = false;
            TextBox txtAddKey = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddKey"));
            txtAddKey.Text = "";

            this.grdResults.FooterRow.FindControl("ddlAddType").Visible = false;
            DropDownList ddlAddType = ((DropDownList)this.grdResults.FooterRow.FindControl("ddlAddType"));
            // Resets the type choice to System.String as the default.
            ddlAddType.SelectedValue = "System.String";

            this.grdResults.FooterRow.FindControl("txtAddDescription").Visible = false;
            TextBox txtAddDescription = ((TextBox)this.grdResults.FooterRow.FindControl("txtAddDescription"));
            txtAddDescription.Text = "";

            this.grdResults.FooterRow.FindControl("btnAdd").Visible = true;
            this.grdResults.FooterRow.FindControl("btnInsert").Visible = false;
            this.grdResults.FooterRow.FindControl("btnAddCancel").Visible = false;

            Label lblAddError = ((Label)this.grdResults.FooterRow.FindControl("lblAddError"));
            lblAddError.Text = "";
            lblAddError.Visible = false;
        }

        private void fillEmpty()
        {
            // A GridView bound to an empty list renders no footer, so one blank row with id -1 is
            // bound to keep the insert controls available.
            IList<AppSettings> lista = new List<AppSettings>();
            AppSettings app = new AppSettings();
            app.IdAppSettings = -1;
            app.Category = string.Empty;
            app.Key = string.Empty;
            app.Type = string.Empty;
            app.Description = string.Empty;
            app.Value = string.Empty;
            app.Active = false;
            app.ModifiedDateShort = string.Empty;
            lista.Add(app);
            grdResults.DataSource = lista;
            grdResults.DataBind();
            //OCULTAR LOS BOTONES
            grdResults.Rows[0].FindControl("btnEdit").Visible = false;
            // Hiding edit and delete on the placeholder keeps its id -1 from reaching the update
            // or delete handlers.
            grdResults.Rows[0].FindControl("btnDelete").Visible = false;
        }

        private void fillDropCategory()
        {
            AppSettingsBLL appSettingsGetController = new AppSettingsBLL(getLoginInfo());
            ddlCategory.DataSource = appSettingsGetController.SelectAllCategories();
            ddlCategory.DataBind();

            // The "(---)" entry is inserted after DataBind so the bind does not clear it.
            ddlCategory.Items.Insert(0, new ListItem("(---)", "-1"));
        }
        #endregion Methods
    }
}
