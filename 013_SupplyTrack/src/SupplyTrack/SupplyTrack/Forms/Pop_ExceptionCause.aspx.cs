/*
 * Runs a popup page that lists, edits, adds and deletes the exception causes of one milestone
 * configuration, whose id comes from the query string. Each data-changing handler calls a
 * business-layer class and then GetMilestoneConfigCauses, which rebinds the grid and stores in
 * ViewState whether a default cause exists and its id. RowUpdating and SelectedIndexChanging read
 * those values to turn away a second default cause. RowDataBound fills the cause and cause-factor
 * dropdowns for the row being edited and for the footer add row; when the list is empty, the
 * grid's empty-data row holds the add controls instead. Handler errors are caught and shown in
 * lblMessage, which Page_Load clears on each request.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.HttpResponses;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ExceptionCause : SupplyTrackPage
    {
        /// <summary>
        /// Read from the "IdMilestoneConfig" query-string key on every access. It is null when the
        /// key is absent, and int.Parse throws FormatException when the key holds a non-integer.
        /// The handlers call .Value on it, so they throw InvalidOperationException when the page
        /// was opened without the key.
        /// </summary>
        private int? IdMilestoneConfig
        {
            get
            {
                if (Request.QueryString["IdMilestoneConfig"] != null)
                    return int.Parse(Request.QueryString["IdMilestoneConfig"]);
                return null;
            }
        }

        /// <summary>
        /// Whether the last bound cause list held a default cause. It is kept in ViewState so that
        /// the update and insert handlers on a later postback see the value
        /// GetMilestoneConfigCauses computed. It is false until something has been stored.
        /// </summary>
        public bool HasDefault
        {
            get
            {
                bool HasDefault = (bool?)ViewState["HasDefault"] ?? false;
                return HasDefault;
            }
            set { ViewState["HasDefault"] = value; }
        }

        /// <summary>
        /// Set by GetMilestoneConfigCauses to whether the bound list had any rows; it is false
        /// until set.
        /// </summary>
        public bool HasElements
        {
            get
            {
                bool HasElements = (bool?)ViewState["HasElements"] ?? false;
                return HasElements;
            }
            set { ViewState["HasElements"] = value; }
        }

        /// <summary>
        /// Id of the cause currently marked as default, or -1 when none is stored.
        /// GetMilestoneConfigCauses writes the same ViewState key directly, and RowUpdating
        /// compares it with the edited row so that row may keep its default flag.
        /// </summary>
        private int IdMilestoneConfigCauseDefault
        {
            get
            {
                int IdMilestoneConfigCauseDefault = (int?)ViewState["IdMstneConfCustm"] ?? -1;
                return IdMilestoneConfigCauseDefault;
            }
            set { ViewState["IdMstneConfCustm"] = value; }
        }

        /// <summary>
        /// Event load of Page.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so that a message from an earlier postback does not linger;
            // the handlers below set it again when they fail or reject input.
            lblMessage.Text = string.Empty;

            // Loads only on the first request. On postbacks the grid comes back from ViewState,
            // and each handler rebinds it itself.
            if (!IsPostBack)
            {
                // A missing key shows a message. A key that finds no configuration leaves the
                // label and the grid empty, with no message.
                if (IdMilestoneConfig.HasValue)
                {
                    var milestoneConfig = new MilestoneConfig();
                    var milestoneConfigBLL = new MilestoneConfigBLL(getLoginInfo());
                    milestoneConfig = milestoneConfigBLL.Select(IdMilestoneConfig.Value);

                    if (milestoneConfig != null)
                    {
                        // Fills the resource template's #CODE# and #DESC# placeholders. A null
                        // description becomes an empty string; for example, code "M1" with a null
                        // description just removes "#DESC#".
                        var milestoneCodeDescription =
                       Resources.SupplyTrack.MilestoneCodeDescription.Replace("#CODE#", milestoneConfig.Code).Replace("#DESC#", (milestoneConfig.Description != null ? milestoneConfig.Description : string.Empty));
                        this.lblMilestone.Text = milestoneCodeDescription;

                        this.GetMilestoneConfigCauses();
                    }
                }
                else
                    this.lblMessage.Text = Resources.LogMessages.MilestoneConfigurationRequired;
            }
        }

        /// <summary>
        /// Gets the milestone config causes.
        /// </summary>
        protected void GetMilestoneConfigCauses()
        {
            var milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(getLoginInfo());
            // Every handler ends by calling this method, so the grid and the ViewState flags below
            // always reflect the data after the last change.
            var milestoneConfigCauses = milestoneConfigCauseBLL.GetCausesByMilestoneConfig(IdMilestoneConfig.Value);
            grdExceptionCauses.DataSource = milestoneConfigCauses;
            grdExceptionCauses.DataBind();

            // With no rows the GridView renders its empty-data row, which Controls[0].Controls[0]
            // reaches as the first row of the grid's inner table. Its dropdowns are filled here
            // because RowDataBound only fills edit and footer rows.
            if (milestoneConfigCauses.Count == 0)
            {
                var ddlCause = (DropDownList)grdExceptionCauses.Controls[0].Controls[0].FindControl("ddlCause");
                var ddlCauseFactor = (DropDownList)grdExceptionCauses.Controls[0].Controls[0].FindControl("ddlCauseFactor");

                ddpNameCausa_OnLoad(ddlCause);
                ddpCausaFactor_OnLoad(ddlCauseFactor);

                ViewState["HasElements"] = false;
                ViewState["IdMstneConfCustm"] = -1;
                lblDefaultRequired.Visible = false;
            }
            else
            {
                ViewState["HasElements"] = true;
                // Each item overwrites HasDefault until a default is found. For example, with
                // flags [false, true, false] the loop stores false, then true plus that item's id,
                // and stops. With [false, false] HasDefault ends false, and the stored default id
                // is not written.
                foreach (var item in milestoneConfigCauses)
                {
                    ViewState["HasDefault"] = item.DefaultCause;

                    if (item.DefaultCause)
                    { 
                        ViewState["IdMstneConfCustm"]=item.IdMilestoneConfigCause;
                        break;
                    }
                }

                // The unboxing cannot meet null here, because Count > 0 means the loop wrote the
                // key at least once.
                bool hasDefault = (bool)ViewState["HasDefault"];

                // The label, which warns that a default is required, is shown only when the list
                // has rows but none of them is the default.
                if (hasDefault)
                    lblDefaultRequired.Visible = false;
                else
                    lblDefaultRequired.Visible = true;
            }
        }

        /// <summary>
        /// Handles the RowEditing event of the grdExceptionCauses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewEditEventArgs"/> instance containing the event data.</param>
        protected void grdExceptionCauses_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Setting EditIndex before the rebind makes that row render with its edit
                // template; RowDataBound then fills and preselects its dropdowns.
                grdExceptionCauses.EditIndex = e.NewEditIndex;
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the RowDataBound event of the grdExceptionCauses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdExceptionCauses_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                var grdExceptionCauses = sender as GridView;

                // Header rows also have RowIndex -1, so when nothing is being edited (EditIndex
                // -1) the header matches too; the RowType check below keeps only data rows.
                if (grdExceptionCauses.EditIndex == e.Row.RowIndex)
                {
                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        var ddlCausa = (DropDownList)e.Row.FindControl("ddpDescCausa");
                        var ddlCausaFactor = (DropDownList)e.Row.FindControl("ddpDescCausaFactor");
                        var ddlIsDefault = (DropDownList)e.Row.FindControl("ddpIsDefault");
                        var hdfIsDefault = (HiddenField)e.Row.FindControl("hdfIsDefault");

                        if (ddlIsDefault != null)
                        {
                            // Preselects the default flag from the hidden field. FindByValue
                            // returns null when the value is not in the list, and reading
                            // .Selected then throws NullReferenceException, which the catch shows
                            // in lblMessage.
                            ddlIsDefault.Items.FindByValue(hdfIsDefault.Value).Selected = true;
                        }

                        if (ddlCausa != null)
                        {
                            ddpNameCausa_OnLoad(ddlCausa);
                            var hdfIdCause = (HiddenField)e.Row.FindControl("hdfIdCause");
                            // The count check covers ddpNameCausa_OnLoad having failed after
                            // clearing the list; the same holds for the factor list below.
                            if (ddlCausa.Items.Count > 0)
                            {
                                ddlCausa.Items.FindByValue(hdfIdCause.Value).Selected = true;
                            }
                        }

                        if (ddlCausaFactor != null)
                        {
                            ddpCausaFactor_OnLoad(ddlCausaFactor);
                            var hdfIdCauseFactor = (HiddenField)e.Row.FindControl("hdfIdCauseFactor");
                            if (ddlCausaFactor.Items.Count > 0)
                            {
                                ddlCausaFactor.Items.FindByValue(hdfIdCauseFactor.Value).Selected = true;
                            }
                        }
                    }
                }

                // The footer add row's dropdowns are refilled on every bind, because each handler
                // rebinds the grid.
                if (e.Row.RowType == DataControlRowType.Footer)
                {
                    var ddlCausa = (DropDownList)e.Row.FindControl("ddpAddDescCausa");
                    var ddlCausaFactor = (DropDownList)e.Row.FindControl("ddpAddDescCausaFactor");


                    if (ddlCausa != null)
                    {
                        ddpNameCausa_OnLoad(ddlCausa);
                    }

                    if (ddlCausaFactor != null)
                    {
                        ddpCausaFactor_OnLoad(ddlCausaFactor);
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        ///<summary>
        ///Handles the RowUpdating event of the grdExceptionCauses control.
        ///</summary> 
        protected void grdExceptionCauses_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            try
            {
                // The edit controls are looked up in cell 2 and the row id in cell 0, so these
                // indexes must match the grid's column layout.
                var ddlDescCausa = (DropDownList)grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpDescCausa");
                var ddlDescCausaFactor = (DropDownList)grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpDescCausaFactor");
                var ddlIsDefault = (DropDownList)grdExceptionCauses.Rows[e.RowIndex].Cells[2].FindControl("ddpIsDefault");
                var hdfIdMilestoneConfigCause = (HiddenField)grdExceptionCauses.Rows[e.RowIndex].Cells[0].FindControl("hdfIdMilestoneConfigCause");

                var milestoneConfigCause = new MilestoneConfigCause();
                var milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(getLoginInfo());

                milestoneConfigCause.IdCausa = int.Parse(ddlDescCausa.SelectedValue);
                milestoneConfigCause.IdCauseFactor = int.Parse(ddlDescCausaFactor.SelectedValue);
                milestoneConfigCause.DefaultCause = bool.Parse(ddlIsDefault.SelectedValue);
                milestoneConfigCause.IdMilestoneConfigCause = int.Parse(hdfIdMilestoneConfigCause.Value);
                milestoneConfigCause.IdMilestoneConfig = IdMilestoneConfig.Value;

                // A combination the business layer reports as existing is refused. EditIndex is
                // not reset before the return, so the row stays in edit mode.
                if (!milestoneConfigCauseBLL.ExistsMilestoneConfigCauseCausative(milestoneConfigCause))
                {
                    // For example, if cause 7 is the stored default, saving row 7 as default
                    // updates it, while saving row 9 as default is refused with
                    // AlreadyDefaultCause. Updates that mark a row as not default are not checked
                    // against the default rule.
                    if (milestoneConfigCause.DefaultCause)
                    {
                        if (!HasDefault)
                            milestoneConfigCauseBLL.Update(milestoneConfigCause);
                        else
                        {
                            if (IdMilestoneConfigCauseDefault == milestoneConfigCause.IdMilestoneConfigCause)
                                milestoneConfigCauseBLL.Update(milestoneConfigCause);
                            else
                            {
                                this.lblMessage.Text = Resources.LogMessages.AlreadyDefaultCause;
                                return;
                            }
                        }
                    }
                    else
                        milestoneConfigCauseBLL.Update(milestoneConfigCause);
                }
                else
                {
                    this.lblMessage.Text = Resources.LogMessages.ExistsCauseException;
                    return;
                }

                // Leaving edit mode and rebinding also recomputes HasDefault and the default id
                // for the next postback.
                grdExceptionCauses.EditIndex = -1;
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the RowDeleting event of the grdExceptionCauses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
        protected void grdExceptionCauses_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // The row's database id is read from the delete button's CommandArgument in cell
                // 3; if it is not numeric, int.Parse throws and the catch shows the error.
                var btnDelete = (ImageButton)grdExceptionCauses.Rows[e.RowIndex].Cells[3].FindControl("btnExceptionDelete");
                var milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(getLoginInfo());

                milestoneConfigCauseBLL.PhysicalDelete(int.Parse(btnDelete.CommandArgument));
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the RowCancelingEdit event of the grdExceptionCauses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewCancelEditEventArgs"/> instance containing the event data.</param>
        protected void grdExceptionCauses_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Dropping EditIndex to -1 and rebinding discards the edited values and shows the
                // row read-only again.
                grdExceptionCauses.EditIndex = -1;
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanging event of the grdExceptionCauses control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewSelectEventArgs"/> instance containing the event data.</param>
        protected void grdExceptionCauses_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            try
            {
                // Adds a cause from the footer row's controls; all three are read from cell 2.
                var ddlDescCausa = (DropDownList)grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddDescCausa");
                var ddlDescCausaFactor = (DropDownList)grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddDescCausaFactor");
                var ddlIsDefault = (DropDownList)grdExceptionCauses.FooterRow.Cells[2].FindControl("ddpAddIsDefault");

                var milestoneConfigCause = new MilestoneConfigCause();
                var milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(getLoginInfo());

                milestoneConfigCause.IdCausa = int.Parse(ddlDescCausa.SelectedItem.Value);
                milestoneConfigCause.IdCauseFactor = int.Parse(ddlDescCausaFactor.SelectedItem.Value);
                milestoneConfigCause.DefaultCause = bool.Parse(ddlIsDefault.SelectedItem.Value);
                milestoneConfigCause.IdMilestoneConfig = IdMilestoneConfig.Value;

                if (!milestoneConfigCauseBLL.ExistsMilestoneConfigCauseCausative(milestoneConfigCause))
                {
                    if (milestoneConfigCause.DefaultCause)
                    {
                        // Unlike the update path, no row is exempt here: any existing default
                        // blocks inserting another default.
                        if (!HasDefault)
                            milestoneConfigCauseBLL.Insert(milestoneConfigCause);
                        else
                        {
                            this.lblMessage.Text = Resources.LogMessages.AlreadyDefaultCause;
                            return;
                        }
                    }
                    else
                        milestoneConfigCauseBLL.Insert(milestoneConfigCause);
                }
                else
                {
                    this.lblMessage.Text = Resources.LogMessages.ExistsCauseException;
                    return;
                }

                // The rebind refreshes the list and resets the footer dropdowns for the next
                // entry.
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Adds the new item.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnAddNewItem_Click(object sender, EventArgs e)
        {
            try
            {
                // These controls belong to the empty-data row and are reached by the same
                // Controls[0].Controls[0] path that GetMilestoneConfigCauses uses to fill them.
                var ddlCause = (DropDownList)grdExceptionCauses.Controls[0].Controls[0].FindControl("ddlCause");
                var ddlCauseFactor = (DropDownList)grdExceptionCauses.Controls[0].Controls[0].FindControl("ddlCauseFactor");
                var ddlDefault = (DropDownList)grdExceptionCauses.Controls[0].Controls[0].FindControl("ddlIsDefault");

                var milestoneConfigCause = new MilestoneConfigCause();

                milestoneConfigCause.IdCausa = int.Parse(ddlCause.SelectedItem.Value);
                milestoneConfigCause.IdCauseFactor = int.Parse(ddlCauseFactor.SelectedItem.Value);
                milestoneConfigCause.DefaultCause = bool.Parse(ddlDefault.SelectedItem.Value);
                milestoneConfigCause.IdMilestoneConfig = IdMilestoneConfig.Value;

                var milestoneConfigCauseBLL = new MilestoneConfigCauseBLL(getLoginInfo());

                // Inserts directly, without the existence and default checks that the footer and
                // update paths perform.
                milestoneConfigCauseBLL.Insert(milestoneConfigCause);
                GetMilestoneConfigCauses();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Makes the name cause drop down.
        /// </summary>
        /// <param name="ddpNameCausa">The ddp name causa.</param>
        private void ddpNameCausa_OnLoad(DropDownList ddpNameCausa)
        {
            try
            {
                // Cleared first, so after a failure the list stays empty, which the Items.Count
                // checks in RowDataBound rely on.
                ddpNameCausa.Items.Clear();
                var causaBLL = new CausaBLL(getLoginInfo());
                var lstrCauses = causaBLL.GetAllCauses();

                ddpNameCausa.DataSource = lstrCauses;
                ddpNameCausa.DataTextField = "Name";
                // IdCausa values must match the hdfIdCause values that RowDataBound preselects, or
                // FindByValue finds nothing.
                ddpNameCausa.DataValueField = "IdCausa";
                ddpNameCausa.DataBind();
            }
            catch (Exception ex)
            {
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
                return;
            }
        }

        /// <summary>
        /// Ddps the causa factor on load.
        /// </summary>
        /// <param name="ddpCausaFactor">The ddp causa factor.</param>
        private void ddpCausaFactor_OnLoad(DropDownList ddpCausaFactor)
        {
            try
            {
                ddpCausaFactor.Items.Clear();
                var cfBLL = new CauseFactorBLL(getLoginInfo());
                // Cause factors are filtered by the logged-in user's culture; the IdCauseFactor
                // values must match the hdfIdCauseFactor values used for preselection.
                var lstrCausaFactor = cfBLL.Select(new CauseFactor() { Culture = getLoginInfo().Culture });
                
                ddpCausaFactor.DataSource = lstrCausaFactor;
                ddpCausaFactor.DataTextField = "Description";
                ddpCausaFactor.DataValueField = "IdCauseFactor";
                ddpCausaFactor.DataBind();
            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the caller goes on with an empty
                // dropdown.
                lblMessage.Text = Resources.Errors.UnknownError + ": " + ex.Message;
                return;
            }
        }
    }
}
