/*
 * Code-behind for a page that searches, creates and edits distribution lists of type "DL" for the
 * logged-in user's company, and manages each list's recipient items. The query string picks the
 * view on first load: New=True shows the create panel, and IdDistributionList=n loads the edit
 * panel and its items grid. Moving between views is done by redirecting back to this page with a
 * new query string, so the edit view is always rebuilt from the id in the URL. Search results are
 * kept in Session so the results grid can page without searching again. Every item-grid handler
 * asks the BLL again for the list's items and rebinds. An empty result is shown as one placeholder
 * row spanning all columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DistributionList : SupplyTrackPage
    {
        #region Propiedades

        /// <summary>
        /// The query string wins over ViewState, and the query value goes through Int32.Parse, so
        /// non-numeric text throws. Example: ?IdDistributionList=12 gives 12; with no query value
        /// and nothing in ViewState the result is -1.
        /// </summary>
        protected Int32 IdDistributionList
        {
            get
            {
                if (this.Request.QueryString["IdDistributionList"] != null)
                {
                    return Int32.Parse(this.Request.QueryString["IdDistributionList"]);
                }
                else
                {
                    return Convert.ToInt32(this.ViewState["IdDistributionList"] ?? -1);
                } 
            }
            // Non-positive values are stored as -1, so 0 and -5 both read back as -1 unless the
            // query string holds an id.
            set { this.ViewState["IdDistributionList"] = value > 0 ? value : -1; }
        }

        /// <summary>
        /// Boolean.Parse accepts "True" or "true" in any case and throws on other text. With no
        /// query value the property falls back to ViewState, then false. There is no setter, so the
        /// ViewState value is only ever read here.
        /// </summary>
        protected Boolean New
        {
            get
            {
                if (this.Request.QueryString["New"] != null)
                {
                    return Boolean.Parse(this.Request.QueryString["New"]);
                }
                else
                {
                    return Convert.ToBoolean(this.ViewState["New"] ?? false);
                } 
            }
            
        }

        #endregion

        #region Sistema

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The New flag and the id are checked independently, so both can apply on one
                // request. If both are present, the edit block below runs after NewDL and hides
                // the create row again.
                if (New)
                {
                    this.NewDL();   
                }
                if(this.Request.QueryString["IdDistributionList"] != null)
                {
                    // The list fetched by id fills the edit form; the items grid is loaded
                    // separately, filtered by the same id.
                    DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
                    DistributionList DistributionList = DistributionListsBLL.SelectListByID(this.IdDistributionList);

                    this.txtEditName.Text = DistributionList.Name;
                    this.txtEditDescription.Text = DistributionList.Description;
                    this.chkActive.Checked = DistributionList.Active;

                    IList<DistributionItem> lstDistributionItems = this.getDistributionListItems(this.IdDistributionList);

                    // GridView renders no rows for an empty source. So one blank DistributionItem
                    // is bound to force a single row, and that row's cells are then replaced by
                    // one cell spanning every column with the no-data text. DataBind must come
                    // before touching Rows[0], because rows exist only after binding. The blank
                    // item also passes through the row data-bound handler: it has no login or mail
                    // and a null Active, so it briefly gets "No" before its cells are cleared.
                    if (lstDistributionItems.Count > 0)
                    {
                        this.grdDistributionListsItems.DataSource = lstDistributionItems;
                        this.grdDistributionListsItems.DataBind();
                    }
                    else
                    {
                        this.grdDistributionListsItems.ShowHeader = false;
                        lstDistributionItems.Add(new DistributionItem());
                        this.grdDistributionListsItems.DataSource = lstDistributionItems;
                        this.grdDistributionListsItems.DataBind();
                        Int32 columnsCount = this.grdDistributionListsItems.Columns.Count;
                        this.grdDistributionListsItems.Rows[0].Cells.Clear();
                        this.grdDistributionListsItems.Rows[0].Cells.Add(new TableCell());
                        this.grdDistributionListsItems.Rows[0].Cells[0].ColumnSpan = columnsCount;
                        this.grdDistributionListsItems.Rows[0].Cells[0].CssClass = "GridEmptyMessage_ST";
                        this.grdDistributionListsItems.Rows[0].Cells[0].Text = Resources.SupplyTrack.NoRelatedData;
                    }

                    // Switches the visible panels to edit mode, hides the search and create rows,
                    // and clears any previous validation message.
                    this.trGridEditResults.Visible = true;
                    this.lblTitle.Text = Resources.SupplyTrack.EditDistributionList;
                    this.btnSearchDistributionLists.Visible = true;
                    this.btnNew.Visible = true;
                    this.trEdit.Visible = true;
                    this.trSearch.Visible = false;
                    this.trNew.Visible = false;
                    this.lblValidEditName.Visible = false;
                    this.UpdatePanelEdit.Update();

                }
            }
            // This check runs on every request, postbacks included. When the request parameter
            // named by postEventSourceID holds "Refresh" (after trimming), the page reloads in
            // edit mode. If no id is available from the query string or ViewState, the redirect
            // carries -1.
            if (this.Request.Params[postEventSourceID] != null && this.Request.Params[postEventSourceID].Trim() == "Refresh")
                this.Response.Redirect("Pag_DistributionList.aspx?IdDistributionList=" + this.IdDistributionList.ToString());
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // true.ToString() yields "True", which the New property's Boolean.Parse accepts.
            this.Response.Redirect("Pag_DistributionList.aspx?New=" + true.ToString());
        }

        /// <summary>
        /// Muestra la pantalla para crear una nueva lista de distribución.
        /// </summary>
        protected void NewDL()
        {
            // Shows only the create row and resets the create form, then refills both filter
            // dropdowns from the BLLs on each call.
            this.lblTitle.Text = Resources.SupplyTrack.CreateDistributionList;
            this.btnNew.Visible = false;
            this.btnSearchDistributionLists.Visible = true;
            this.trSearch.Visible = false;
            this.trNew.Visible = true;
            this.trEdit.Visible = false;
            this.lblValidNewName.Visible = false;

            // limpiar campos
            this.txtNewName.Text = String.Empty;
            this.chkCompany.Checked = false;
            this.chkProfile.Checked = false;

            // The company dropdown lists the child entities of the login's company. Each entry
            // shows RazonSocial and carries IdEntidad as its value.
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            
            EntidadFinder entidadFinder = new EntidadFinder {IdEntidadP = getLoginInfo().IdCompany};
            IList<Entidad> companies = entidadBLL.SelectChilds(entidadFinder);
            this.ddlCompanies.DataTextField = "RazonSocial";
            this.ddlCompanies.DataValueField = "IdEntidad";
            this.ddlCompanies.DataSource = companies;
            this.ddlCompanies.DataBind();
            // The "-1" entry at index 0 stands for no specific company; btnCreateList_Click treats
            // "-1" as nothing chosen.
            this.ddlCompanies.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            this.ddlCompanies.SelectedValue = "-1";

            LoginInfo loginInfo = getLoginInfo();
            GroupsBLL groupsBLL = new GroupsBLL(loginInfo);
            // Profiles are fetched through the generic Select, filtered only by the login's
            // culture, then sorted by GroupName before binding.
            GroupsFinder groupsFinderInitial = new GroupsFinder {Culture = loginInfo.Culture};
            IList<Groups> profiles = ((GenericBLL<Groups, GroupsDAL, Int32, GroupsFinder>)groupsBLL).Select(groupsFinderInitial);

            this.ddlProfiles.DataTextField = "GroupName";
            this.ddlProfiles.DataValueField = "IdGroup";

            profiles = profiles.OrderBy(x => x.GroupName).ToList();

            this.ddlProfiles.DataSource = profiles;
            this.ddlProfiles.DataBind();
            // The "-1" entry is inserted at index 0, so setting SelectedIndex to 0 below selects
            // that same entry. Either way, the initial choice is "all profiles".
            this.ddlProfiles.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            this.ddlProfiles.SelectedValue = "-1";
            if (profiles.Count > 0)
            {
                ddlProfiles.SelectedIndex = 0;
            }
        }

        protected void btnSearchDistributionLists_Click(object sender, EventArgs e)
        {
            // cambiar titulo
            this.lblTitle.Text = Resources.SupplyTrack.SearchDistributionLists;
            // Shows only the search row and resets the filters. rdbYes is checked, so a search
            // with untouched filters looks for active lists.
            this.btnSearchDistributionLists.Visible = false;
            this.btnNew.Visible = true;
            this.trSearch.Visible = true;
            this.trNew.Visible = false;
            this.trEdit.Visible = false;

            // limpiar campos
            this.txtName.Text = String.Empty;
            this.txtDescription.Text = String.Empty;
            this.rdbYes.Checked = true;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            String name = this.txtName.Text;
            String description = this.txtDescription.Text;
            Int32 idCompany = getLoginInfo().IdCompany;
            // Yes maps to true and No maps to false. If neither is checked, as with the all
            // option, null is passed to SearchLists.
            Boolean? active = null;
            if (this.rdbYes.Checked)
            {
                active = true;
            }
            else if (this.rdbNo.Checked)
            {
                active = false;
            }
            // "DL" is the same type literal that btnCreateList_Click stamps on new lists.
            String type = "DL";
            IList<DistributionList> lstDistributionList = DistributionListsBLL.SearchLists(name, description, idCompany, active, type);

            // Each search replaces the cached results. grdDistributionLists_PageIndexChanging
            // reads this key, so paging shows the latest search without querying again.
            this.Session.Add("lstDistributionList", lstDistributionList);

            this.FillGrid(lstDistributionList);
        }

        /// <summary>
        /// Oculta la combo de compañias para filtrar si el checBox no está selccionado
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        public void chkCompany_Checked(object sender, EventArgs e)
        {
            // The company dropdown, the profile checkbox and its label are shown only while the
            // company checkbox is checked. Unchecking it hides chkProfile but leaves its checked
            // state unchanged.
            this.ddlCompanies.Visible = chkCompany.Checked;
            this.chkProfile.Visible = lblProfile.Visible = chkCompany.Checked;
            this.UpdatePanelCreate.Update();

        }

        public void chkProfile_Checked(object sender, EventArgs e)
        {
            // Toggles only the profile dropdown's visibility; the filter's value is read at create
            // time.
            ddlProfiles.Visible = chkProfile.Checked;
            this.UpdatePanelCreate.Update();
        }

        protected void btnCreateList_Click(object sender, EventArgs e)
        {
            DistributionList DistributionList;

            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            DistributionList = new DistributionList();
            String name = this.txtNewName.Text;
            DistributionList = new DistributionList();
            DistributionList.Name = name;
            // The new list is always stamped active, with type "DL", the login's company, the
            // login as creator and the server's local time. The description is left unset on
            // creation.
            DistributionList.CreatedBy = getLoginInfo().Login;
            DistributionList.IdCompany = getLoginInfo().IdCompany;
            DistributionList.CreatedDate = DateTime.Now;
            DistributionList.Active = true;
            DistributionList.Type = "DL";
            
            try   
            {
                // The redirect below reads IdDistributionList from this same object, so the new id
                // must be written back onto it by InsertList.
                DistributionListsBLL.InsertList(DistributionList);

                Int32 idCompany = -1;
                Int32? idProfile = null;

                // A company counts as chosen only when the checkbox is checked and the value is
                // not "-1". Example: checkbox checked with value "57" gives idCompany 57; value
                // "-1" leaves -1, and no users are added.
                if (this.chkCompany.Checked && !ddlCompanies.SelectedValue.Equals("-1"))
                {
                    idCompany = Int32.Parse(ddlCompanies.SelectedValue);
                }

                // The profile stays null unless its checkbox is checked and a real profile is
                // chosen.
                if (this.chkProfile.Checked && !ddlProfiles.SelectedValue.Equals("-1"))
                {
                    idProfile = Int32.Parse(ddlProfiles.SelectedValue);
                }

                // Users are added only for a specific company, so a chosen profile matters only
                // together with a chosen company. Example: company 57 with profile 3 passes (57,
                // 3); company 57 with no profile passes (57, null).
                if (idCompany != -1)
                {
                    DistributionListsBLL.PopulateWithUsers(DistributionList, idCompany, idProfile);
                }
               
                // Response.Redirect(url) ends the request with a ThreadAbortException. The catch
                // below handles only SupplyTrackValidationException, so that exception passes
                // through.
                this.Response.Redirect("Pag_DistributionList.aspx?IdDistributionList=" + DistributionList.IdDistributionList.ToString());
            }
            catch (SupplyTrackValidationException ex)     
            {
                // A validation error from InsertList or PopulateWithUsers is shown under the name
                // field, and the page stays on the create view. An error from PopulateWithUsers
                // arrives after the list has already been inserted.
                this.lblValidNewName.Text = ex.Message;
                this.lblValidNewName.Visible = true;
            }
        }

        protected void btnApplyEdit_Click(object sender, EventArgs e)
        {
            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            // A fresh object is built from the form and the current id; fields not set here keep
            // their defaults when passed to UpdateList.
            DistributionList DistributionList = new DistributionList();
            DistributionList.IdDistributionList = this.IdDistributionList;
            DistributionList.Name = this.txtEditName.Text;
            DistributionList.Description = this.txtEditDescription.Text;
            DistributionList.Active = this.chkActive.Checked;
            DistributionList.IdCompany = getLoginInfo().IdCompany;
            
            try
            {
                DistributionListsBLL.UpdateList(DistributionList);
            }
            catch (SupplyTrackValidationException ex)
            {
                // After a validation error the method does not return, so the items grid below is
                // still refreshed.
                this.lblValidEditName.Text = ex.Message;
                this.lblValidEditName.Visible = true;
            }

            Int32 intCurrentGridPageIndex = grdDistributionListsItems.PageIndex;
            this.grdDistributionListsItems.PageIndex = intCurrentGridPageIndex;
            
            // Actualiza los elementos de la lista de distribucion
            IList<DistributionItem> lstDistributionItems = this.getDistributionListItems(this.IdDistributionList);

            if (lstDistributionItems.Count > 0)
            {
                this.grdDistributionListsItems.DataSource = lstDistributionItems;
                this.grdDistributionListsItems.DataBind();
            }
            else
            {
                this.grdDistributionListsItems.ShowHeader = false;
                lstDistributionItems.Add(new DistributionItem());
                this.grdDistributionListsItems.DataSource = lstDistributionItems;
                this.grdDistributionListsItems.DataBind();
                Int32 columnsCount = this.grdDistributionListsItems.Columns.Count;
                this.grdDistributionListsItems.Rows[0].Cells.Clear();
                this.grdDistributionListsItems.Rows[0].Cells.Add(new TableCell());
                this.grdDistributionListsItems.Rows[0].Cells[0].ColumnSpan = columnsCount;
                this.grdDistributionListsItems.Rows[0].Cells[0].CssClass = "GridEmptyMessage_ST";
                this.grdDistributionListsItems.Rows[0].Cells[0].Text = Resources.SupplyTrack.NoRelatedData;
            }

            this.UpdatePanelEdit.Update();
        }

        /// <summary>
        /// Llena el campo active del grid de búsqueda con si o no.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionLists_DataBound(Object sender, GridViewRowEventArgs e)
        {
            // Only data rows carry a DataItem. The cast assumes the grid is bound to
            // DistributionList objects, as FillGrid does.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Label lblActive = (Label)e.Row.FindControl("lblActive");
                Boolean active = ((DistributionList)e.Row.DataItem).Active;

                if (active)
                {
                    lblActive.Text = Resources.SupplyTrack.Yes;
                }
                else
                {
                    lblActive.Text = Resources.SupplyTrack.No;
                }

            }

        }

        /// <summary>
        /// Cambia el página del grid, mostrando la página seleccionada
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionLists_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.grdDistributionLists.PageIndex = e.NewPageIndex;
            // Rebinds the results cached by btnSearch_Click, after setting the new page index, so
            // the grid shows that page of the same search.
            IList<DistributionList> lstDistributionList = (IList<DistributionList>)Session["lstDistributionList"];
            this.FillGrid(lstDistributionList);
        }

        /// <summary>
        /// Edita una lista de distribución
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionLists_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName.Equals("EditDistributionList"))
            {
                // The row's CommandArgument carries the list id; it is parsed and passed to edit
                // mode by redirect. Other command names are ignored.
                Int32 idDistributionList = Int32.Parse(e.CommandArgument.ToString());
                this.Response.Redirect("Pag_DistributionList.aspx?IdDistributionList=" + idDistributionList.ToString());
            }
        }


        #endregion

        #region Eventos grid destinatarios

        /// <summary>
        /// Llena el campo recipients y active del grid de destinatarios
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListsItems_Databound(object sender, GridViewRowEventArgs e)
        {
            // These objects are built on every row event, header and footer included, but are used
            // only for data rows.
            UserBLL userBLL = new UserBLL(getLoginInfo());
            UserFinder userFinder = new UserFinder();
            IList<User> lstUsers = new List<User>();
            String userNotFound = Resources.SupplyTrack.IsNotUser;
            String userUpdated = Resources.SupplyTrack.UpdateUserFound;
            String multipleUserMail = Resources.SupplyTrack.MultipleUserMail;
            
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                DistributionItem item = (DistributionItem)e.Row.DataItem;
                // RowState is compared with ==, so only plain Normal or Alternate rows get display
                // text. Rows carrying other flag combinations fall into neither branch.
                if (e.Row.RowState == DataControlRowState.Normal ||
                    e.Row.RowState == DataControlRowState.Alternate)
                {
                    Label lblRecipient = (Label)e.Row.FindControl("lblRecipient");
                    // si esta guardado el login (es usuario)
                    if(!String.IsNullOrEmpty(item.RecipientLogin))
                    {
                        userFinder.Login = item.RecipientLogin;
                        lstUsers = userBLL.SelectByLogin(userFinder);
                        if (lstUsers.Count > 0)
                        {
                            lblRecipient.Text = lstUsers[0].Name + " (" + (!String.IsNullOrEmpty(lstUsers[0].Email) ? lstUsers[0].Email : String.Empty) + ")";
                        }
                    }
                    // si NO esta guardado el login (no es usuario)
                    else if(!String.IsNullOrEmpty(item.RecipientMail))
                    {
                        userFinder.Email = item.RecipientMail;
                        lstUsers = userBLL.SelectUserByEmail(userFinder);
                        if (lstUsers.Count == 0)
                        {
                            lblRecipient.Text = item.RecipientMail + " (" + userNotFound + ")";
                        }
                        else if (lstUsers.Count == 1)
                        {
                            lblRecipient.Text = item.RecipientMail + " (" + userUpdated + ")";
                        }
                        else if (lstUsers.Count > 1)
                        {
                            lblRecipient.Text = item.RecipientMail + " (" + multipleUserMail + ")";
                        }
                    }

                    Label lblActiveItem = (Label)e.Row.FindControl("lblActiveItem");
                    // A null Active is shown as No, the same as false.
                    if (item.Active.HasValue && item.Active.Value)
                    {
                        lblActiveItem.Text = Resources.SupplyTrack.Yes;
                    }
                    else
                    {
                        lblActiveItem.Text = Resources.SupplyTrack.No;
                    }
                }
                else if (e.Row.RowState == DataControlRowState.Edit ||
                    e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit))
                {
                    SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail txtAutoCompEditRecipient = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail)e.Row.FindControl("txtAutoCompEditRecipient");
                    DropDownList ddlActiveItem = (DropDownList)e.Row.FindControl("ddlActiveItem");
                    
                    if (item.Active.HasValue && item.Active.Value)
                    {
                        // The dropdown values "1" and "0" are the same ones RowUpdating and the
                        // footer add read back as true and false.
                        ddlActiveItem.SelectedValue = "1";
                    }
                    else
                    {
                        ddlActiveItem.SelectedValue = "0";
                    }

                    if(!String.IsNullOrEmpty(item.RecipientLogin))
                    {
                        userFinder.Login = item.RecipientLogin;
                        lstUsers = userBLL.SelectByLogin(userFinder);

                        // For a login recipient, the control holds the login and shows the user's
                        // display text. For a mail-only recipient, it shows the raw email with no
                        // login, which RowUpdating then saves as RecipientMail.
                        txtAutoCompEditRecipient.Login = item.RecipientLogin;
                        if (lstUsers.Count > 0)
                        {
                            txtAutoCompEditRecipient.UserName = lstUsers[0].Name + " (" + (!String.IsNullOrEmpty(lstUsers[0].Email) ? lstUsers[0].Email : String.Empty) + ")";
                        }
                    }
                    else if(!String.IsNullOrEmpty(item.RecipientMail))
                    {
                        txtAutoCompEditRecipient.UserName = item.RecipientMail;   
                    }
                }
            }
        }

        /// <summary>
        /// Entra en modo de edición de un item de la lista de distribución.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListItems_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Setting EditIndex before rebinding makes that row render with its edit template.
            // This path has no empty-placeholder handling.
            this.grdDistributionListsItems.EditIndex = e.NewEditIndex;

            this.grdDistributionListsItems.DataSource = this.getDistributionListItems(this.IdDistributionList);
            this.grdDistributionListsItems.DataBind();
        }

        /// <summary>
        /// Cancela el modo de edición de un item de la lista de distribución.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListItems_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // EditIndex -1 returns every row to display mode on the rebind.
            this.grdDistributionListsItems.EditIndex = -1;
            
            this.grdDistributionListsItems.DataSource = this.getDistributionListItems(this.IdDistributionList);
            this.grdDistributionListsItems.DataBind();
        }

        /// <summary>
        /// Actualiza un item de la lista de distribución.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListItems_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            DistributionListBLL DistributionListBLL = new DistributionListBLL(getLoginInfo());
            DistributionItem item = new DistributionItem();
            // The controls are found by fixed cell positions: the apply button and recipient
            // control in cell 2, and the active dropdown in cell 1. This depends on the grid's
            // column layout in the markup. The item id comes from the apply button's
            // CommandArgument.
            Button btnApplyItemEdit = (Button)this.grdDistributionListsItems.Rows[e.RowIndex].Cells[2].FindControl("btnApplyItem");
            SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail txtAutoCompEditRecipient = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail)this.grdDistributionListsItems.Rows[e.RowIndex].Cells[2].FindControl("txtAutoCompEditRecipient");
            DropDownList ddlActiveItemEdit = (DropDownList)this.grdDistributionListsItems.Rows[e.RowIndex].Cells[1].FindControl("ddlActiveItem");

            Int32 iditem = Int32.Parse(btnApplyItemEdit.CommandArgument);
            Boolean active;
            if (ddlActiveItemEdit.SelectedValue == "1")
            {
                active = true;
            }
            else
            {
                active = false;
            }

            item.IdDistributionItem = iditem;
            
            // si esta guardado el login
            if (!String.IsNullOrEmpty(txtAutoCompEditRecipient.Login))
            {
                item.RecipientLogin = txtAutoCompEditRecipient.Login;
            }
            // si no esta guardado el login
            else
            {
                // si visualmente tiene algun texto (que sera el correo guardado)
                if(!String.IsNullOrEmpty(txtAutoCompEditRecipient.UserName))
                {
                    item.RecipientMail = txtAutoCompEditRecipient.UserName;
                }
            }

            item.Active = active;
            // Only the id, recipient and active flag are set on the item passed to UpdateItem.
            DistributionListBLL.UpdateItem(item);
            Int32 intCurrentGridPageIndex = this.grdDistributionListsItems.PageIndex;
            // EditIndex -1 leaves edit mode; the page index is kept while the grid is rebound from
            // fresh data.
            this.grdDistributionListsItems.EditIndex = -1;
            this.grdDistributionListsItems.PageIndex = intCurrentGridPageIndex;
            this.grdDistributionListsItems.DataSource = this.getDistributionListItems(this.IdDistributionList);
            this.grdDistributionListsItems.DataBind();
        }

        /// <summary>
        /// Elimina un item de la lsita de distribución.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListsItems_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            DistributionItem item = new DistributionItem();
            // The id to delete comes from the delete button's CommandArgument in cell 2. After
            // deleting, the grid is refilled, and the placeholder row is shown if the list is now
            // empty.
            Button btnDeleteUserDistributionListItem = (Button)this.grdDistributionListsItems.Rows[e.RowIndex].Cells[2].FindControl("btnDeleteItem");
            Int32 iditem = Int32.Parse(btnDeleteUserDistributionListItem.CommandArgument);
            item.IdDistributionItem = iditem;
            
            DistributionListsBLL.DeleteItem(item);
            Int32 intCurrentGridPageIndex = this.grdDistributionListsItems.PageIndex;
            this.grdDistributionListsItems.PageIndex = intCurrentGridPageIndex;

            IList<DistributionItem> lstDistributionItems = this.getDistributionListItems(this.IdDistributionList);

            if (lstDistributionItems.Count > 0)
            {
                this.grdDistributionListsItems.DataSource = lstDistributionItems;
                this.grdDistributionListsItems.DataBind();
            }
            else
            {
                this.grdDistributionListsItems.ShowHeader = false;
                lstDistributionItems.Add(new DistributionItem());
                this.grdDistributionListsItems.DataSource = lstDistributionItems;
                this.grdDistributionListsItems.DataBind();
                Int32 columnsCount = this.grdDistributionListsItems.Columns.Count;
                this.grdDistributionListsItems.Rows[0].Cells.Clear();
                this.grdDistributionListsItems.Rows[0].Cells.Add(new TableCell());
                this.grdDistributionListsItems.Rows[0].Cells[0].ColumnSpan = columnsCount;
                this.grdDistributionListsItems.Rows[0].Cells[0].CssClass = "GridEmptyMessage_ST";
                this.grdDistributionListsItems.Rows[0].Cells[0].Text = Resources.SupplyTrack.NoRelatedData;
            }
        }

        /// <summary>
        /// Cambia el página del grid, mostrando la página seleccionada
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        public void grdDistributionListsItems_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // Edit mode is cleared first so the edit index is not carried over to a row on the new
            // page.
            this.grdDistributionListsItems.EditIndex = -1;
            this.grdDistributionListsItems.PageIndex = e.NewPageIndex;
            this.grdDistributionListsItems.DataSource = this.getDistributionListItems(this.IdDistributionList);
            this.grdDistributionListsItems.DataBind();
        }

        /// <summary>
        /// Añade un item al grid de destinatarios.
        /// </summary>
        /// <param name="sender">Objecto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        protected void grdDistributionListsItems_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            // The grid's select event is used to add a recipient from the footer row's controls.
            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            DistributionItem sameItem = new DistributionItem();
            DistributionItem item = new DistributionItem();

            UserBLL userBLL = new UserBLL(getLoginInfo());
            UserFinder userFinder = new UserFinder();
            IList<User> lstUsers = new List<User>();
            
            DropDownList ddlActiveItemAdd = (DropDownList)((GridView)sender).FooterRow.FindControl("ddlAddActiveItem");
            SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail txtAutoCompAddRecipient = (SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserEmail)((GridView)sender).FooterRow.FindControl("txtAutoCompAddRecipient");
            Boolean active;
            if (ddlActiveItemAdd.SelectedValue == "1")
            {
                active = true;
            }
            else
            {
                active = false;
            }

            // si existe el login del usuario en el control
            if (!String.IsNullOrEmpty(txtAutoCompAddRecipient.Login))
            {
                item.RecipientLogin = txtAutoCompAddRecipient.Login;
            }
            else
            {
                // si no existe el login del usuario en el control
                String email = txtAutoCompAddRecipient.UserName;

                userFinder.Email = email;
                lstUsers = userBLL.SelectUserByEmail(userFinder);
                if (lstUsers.Count == 1)
                {
                    item.RecipientLogin = lstUsers[0].Login;
                }
                else
                {
                    item.RecipientMail = email;
                }
            }

            // The list id is set before the duplicate lookup, so SelectDistributionItem receives
            // both the list and the recipient.
            item.IdDistributionList = this.IdDistributionList;

            sameItem = DistributionListsBLL.SelectDistributionItem(item);

            // A null result means no matching item exists, so the new item is inserted with the
            // chosen active flag.
            if (sameItem == null)
            {
                // Hiding the message clears any duplicate warning left from an earlier attempt.
                lblMessage.Visible = false;
                item.Active = active;
                
                DistributionListsBLL.InsertItem(item);

                this.grdDistributionListsItems.DataSource = this.getDistributionListItems(this.IdDistributionList);
                this.grdDistributionListsItems.DataBind();
            }
            else
            {
                // The warning names the recipient by the control's visible text, falling back to
                // the resolved mail.
                String Message = String.Format(Resources.SupplyTrack.ThereIsAlreadyTheDistributionItem, !String.IsNullOrEmpty(txtAutoCompAddRecipient.UserName) ? txtAutoCompAddRecipient.UserName : item.RecipientMail);
                lblMessage.Text = Message;
                lblMessage.Visible = true;
            }
        }
        
        #endregion

        #region Métodos

        protected void btnReload_Click(object sender, EventArgs e)
        {
            // Reloads the page in edit mode for the current id, rebuilding every panel from the
            // query string.
            this.Response.Redirect("Pag_DistributionList.aspx?IdDistributionList=" + this.IdDistributionList.ToString());
        }

        /// <summary>
        /// Llena el grid de búsqueda con las listas de distribución indicadas.
        /// </summary>
        public void FillGrid(IList<DistributionList> p_DistributionList)
        {
            // The results row is made visible on every bind, whether or not the list has entries.
            this.grdDistributionLists.DataSource = p_DistributionList;
            this.grdDistributionLists.DataBind();
            this.trGridResults.Visible = true;
        }

        /// <summary>
        /// Obtiene los items asociados a una lista de distribución
        /// </summary>
        public IList<DistributionItem> getDistributionListItems(Int32 IdDistributionList)
        {
            DistributionListBLL DistributionListsBLL = new DistributionListBLL(getLoginInfo());
            // The list id is wrapped in a DistributionItem that serves as the filter for
            // SelectItemsByList. Several callers Add a placeholder to the returned list when it is
            // empty, so the list must accept Add.
            DistributionItem item = new DistributionItem();
            
            item.IdDistributionList = IdDistributionList;
            
            IList<DistributionItem> lstDistributionItems = DistributionListsBLL.SelectItemsByList(item);
        
            return lstDistributionItems;

        }

        #endregion

    }

}
