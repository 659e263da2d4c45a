/*
 * Lets users in role 1330 search saved custom queries by name, description, and creation or
 * modification date ranges. On every request Permissions stores the user's rights in the five
 * flags before any button or grid handler runs. grdQueries_RowDataBound then uses those flags to
 * hide the execute, edit and delete cells 5 to 7 in header, data and footer rows alike. Deleting
 * goes through the grid's DeleteQuery command and reruns the search, while new and edit redirect
 * to the edit page.
 */
using System;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Linq;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQuery : SupplyTrackPage
    {
        #region Atributtes
        /// <summary>
        /// These are filled by Permissions on each request. executeQueries copies canViewQueries
        /// and deleteQueries copies canEditQueries, so the five flags rest on three answers.
        /// </summary>
        private bool canCreateQueries;
        private bool canViewQueries;
        private bool executeQueries;
        private bool canEditQueries;
        private bool deleteQueries;

        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            lblTitulo.InnerText = Resources.SupplyTrack.CustomQueries;
            // Column headers are set on every request, postbacks included, from the resource
            // texts.
            grdQueries.Columns[1].HeaderText = Resources.SupplyTrack.Name;
            grdQueries.Columns[2].HeaderText = Resources.SupplyTrack.Description;
            grdQueries.Columns[3].HeaderText = Resources.SupplyTrack.ModifiedBy;
            grdQueries.Columns[4].HeaderText = Resources.SupplyTrack.ModifiedDate;
            // Page_Load runs before postback event handlers, so the flags are set by the time a
            // search, delete or paging event binds the grid.
            Permissions();

            if (!IsPostBack)//Si la pagina se carga por primera vez
            {
                SecurityBLL blSecurity = new SecurityBLL(getLoginInfo());
                // The role check runs only on the first request, and postbacks skip it. Users
                // outside role 1330 are redirected to the no-access page.
                if (!blSecurity.IsInRole("1330"))//Es miembro del Grupo Administrador CQ
                    Response.Redirect("~/formas/noacceso.aspx?");
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNew control.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_CustomQueryEdit.aspx");
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.SearchQueries();
        }
        protected void grdQueries_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Cells 5, 6 and 7 belong to execute, edit and delete. Hiding them the same way in
                // header, data and footer rows keeps every row with the same set of columns.
                if (e.Row.RowType == DataControlRowType.Header)
                {
                    if (!this.executeQueries)
                        e.Row.Cells[5].Visible = false;
                    if (!this.canEditQueries)
                        e.Row.Cells[6].Visible = false;
                    if (!this.deleteQueries)
                        e.Row.Cells[7].Visible = false;
                }
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    CustomQuery cq = e.Row.DataItem as CustomQuery;
                    // Ids of zero or more get a link to the results page, so id 12 posts to
                    // Pag_CustomQueryResults.aspx?Id=12. A negative id leaves the link disabled.
                    if (cq.IdCustomQuery >= 0)
                        ((LinkButton)e.Row.FindControl("lbExecute")).PostBackUrl = "Pag_CustomQueryResults.aspx?Id=" + (cq.IdCustomQuery).ToString();
                    else
                        ((LinkButton)e.Row.FindControl("lbExecute")).Enabled = false;
                    if (!executeQueries)
                        e.Row.Cells[5].Visible = false;
                    if (!canEditQueries)
                    {
                        e.Row.Cells[6].Visible = false;
                    }
                    else
                    {
                        // The edit right alone is not enough. The edit button shows only on
                        // queries whose LoginCreatedBy matches the current login.
                        if (getLoginInfo().Login != cq.LoginCreatedBy)
                            ((Button)e.Row.FindControl("btnEdit")).Visible = false;
                    }
                    if (!deleteQueries)
                    {
                        e.Row.Cells[7].Visible = false;
                    }
                    else
                    {
                        // Deleting follows the same rule, so only the query's creator sees its
                        // delete button.
                        if (getLoginInfo().Login != cq.LoginCreatedBy)
                            ((Button)e.Row.FindControl("btnCustomQuery")).Visible = false;
                    }
                }
                //Si es el registro de totales
                if (e.Row.RowType == DataControlRowType.Footer)
                {
                    if (!this.executeQueries)
                        e.Row.Cells[5].Visible = false;
                    if (!this.canEditQueries)
                        e.Row.Cells[6].Visible = false;
                    if (!this.deleteQueries)
                        e.Row.Cells[7].Visible = false;
                }
            }
            catch (SupplyTrackValidationException valEx)
            {
                // Validation errors raised while binding a row are shown in lblExceptions.
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(valEx.Message);
            }

        }
        protected void grdQueries_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            LoginInfo user = getLoginInfo();
            // Other command names are ignored. For DeleteQuery the argument is the query id, and
            // the search reruns so the deleted row leaves the grid.
            if (e.CommandName.Equals("DeleteQuery"))
            {
                CustomQueryBLL blCustomQuery = new CustomQueryBLL(user);
                int id = int.Parse(e.CommandArgument.ToString());
                blCustomQuery.DeleteCustomQuery(id);
                this.SearchQueries();
            }
        }
        protected void btnEdit_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The button's CommandArgument carries the query id. It is parsed to an int before
            // being put in the edit page's query string.
            int id = int.Parse(btn.CommandArgument);
            Response.Redirect("Pag_CustomQueryEdit.aspx?Id=" + id);
        }

        private void SearchQueries()
        {
            LoginInfo user = getLoginInfo();
            CustomQueryBLL blCustomQuery = new CustomQueryBLL(user);
            CustomQueryFinder finder = new CustomQueryFinder();
            IList<CustomQuery> lstResults = new List<CustomQuery>();
            try
            {
                // Name and description go in as typed. Each date bound is set only when its box is
                // not empty. An unreadable date makes DateTime.Parse throw FormatException, which
                // the validation catch below does not handle.
                finder.DisplayName = this.txtName.Text;
                finder.Description = this.txtDescription.Text;
                if (this.txtModifiedFrom.Text != string.Empty)
                    finder.ModifiedDateFrom = DateTime.Parse(this.txtModifiedFrom.Text);
                if (this.txtModifiedTo.Text != string.Empty)
                    finder.ModifiedDateTo = DateTime.Parse(this.txtModifiedTo.Text);
                if (this.txtCreationFrom.Text != string.Empty)
                    finder.CreatedDateFrom = DateTime.Parse(this.txtCreationFrom.Text);
                if (this.txtCreaTo.Text != string.Empty)
                    finder.CreatedDateTo = DateTime.Parse(this.txtCreaTo.Text);

                lstResults = blCustomQuery.Select(finder);
                grdQueries.DataSource = lstResults;
                grdQueries.DataBind();

                int count = lstResults.Count;
                // The count is of every query returned, not only the rows on the current grid
                // page.
                this.lblResoultsCounts.Text = Resources.SupplyTrack.ResultsFound + ": " + count.ToString();
                this.lblResoultsCounts.Visible = true;
                // The results row and the count become visible only after the search and binding
                // have succeeded.
                this.trResults.Visible = true;
            }
            catch (SupplyTrackValidationException valEx)
            {
                this.lblExceptions.Text = this.getSupplyTrackErrorMessage(valEx.Message);
            }
        }

        #region Paging
        protected void grdQueries_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Paging rebinds by running the search again with the filters currently on the form.
            grdQueries.PageIndex = e.NewPageIndex;
            this.SearchQueries();
        }
        #endregion

        /// <summary>
        /// Permissionses this instance.
        /// </summary>
        protected void Permissions()
        {
            CustomQueryBLL blCustomQuery = new CustomQueryBLL(getLoginInfo());
            // One BLL instance answers the three rights questions. Create and view rights also
            // decide whether the New and Search buttons are shown.
            canCreateQueries = blCustomQuery.CanCreateQueries();
            canViewQueries = blCustomQuery.CanViewQueries();
            canEditQueries = blCustomQuery.CanEditQueries();

            if (!canCreateQueries)
                this.btnNew.Visible = false;
            if (!canViewQueries)
                this.btnSearch.Visible = false;
            this.executeQueries = this.canViewQueries;
            this.deleteQueries = canEditQueries;
        }
    }
}
