/*
 * Runs a popup page that lists and changes the users responsible for one milestone configuration,
 * optionally scoped to a supplier/customer. Page_Load reads both ids from the query string into
 * fields on every request, and LoadPopUp fills the title and grid on first load and again after
 * each change. Adding goes through InsertMilestoneResponsible from either the button or the grid's
 * select event. Deleting treats base and customised responsibles differently. After a change
 * scoped to both ids, a startup script posts back the opener window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_MilestoneResponsibles : SupplyTrackPage
    {
        /// <summary>
        /// Page Load Event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so a message from an earlier postback is not shown again.
            lblErrorMessage.Text = string.Empty;           

            // The ids are plain fields, so they are empty on each new request and must be re-read
            // here before any event handler runs; int.Parse throws on a non-numeric value.
            if (Request.QueryString["IdMilestoneConfig"] != null)
                IdMilestoneConfig = int.Parse(Request.QueryString["IdMilestoneConfig"]);

            if (Request.QueryString["IdSupplierCustomer"] != null)
                IdSupplierCustomer = int.Parse(Request.QueryString["IdSupplierCustomer"]);
            
            // Only the first load binds here; on postbacks the insert and delete handlers call
            // LoadPopUp themselves after changing data.
            if (!IsPostBack)
            {                                
                LoadPopUp(IdMilestoneConfig, IdSupplierCustomer);
                
            }

            
        }

        private void LoadPopUp(int? idMilestoneConfig, int? idSupplierCustomer)
        {
            try
            {
                // The thrown validation exception is caught below and shown in the error label,
                // leaving the grid unbound.
                if (!idMilestoneConfig.HasValue)
                    throw new Exceptions.SupplyTrackValidationException(Resources.Errors.IdMilestoneConfigRequired);
                
                MilestoneResponsibleBLL businessLogic = new MilestoneResponsibleBLL(getLoginInfo());                
                MilestoneConfigBLL configLogic = new MilestoneConfigBLL(getLoginInfo());
                IList<MilestoneConfig> configs = new List<MilestoneConfig>();

                configs = new MilestoneConfigBLL(getLoginInfo()).Select(new MilestoneConfigFinder()
                {
                    IdMilestoneConfig = idMilestoneConfig,
                    IdSupplierCustomer = idSupplierCustomer,
                    Culture = getLoginInfo().Culture
                });

                // The title uses only the first matching config; with no match the title keeps its
                // markup text.
                if (configs.Count > 0)
                    lblTitle.InnerText = Resources.SupplyTrack.ResponsiblesFor.Replace("#MilestoneCode#", configs[0].Code + " / " + configs[0].Description);

                // Scopes the list to the logged-in user's company, the supplier/customer (null
                // when absent) and the milestone config.
                IList<MilestoneResponsible> list = businessLogic.GetMilestoneResponsibleBaseCustom(new int?(getLoginInfo().IdCompany), idSupplierCustomer, null, idMilestoneConfig, null, true);
                grdResponsibles.DataSource = list;
                grdResponsibles.DataBind();
            }


            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught; any other exception propagates out of the
                // page.
                lblErrorMessage.Text = ex.Message;
            }

        }

        protected void btnAddNewItem_Click(object sender, EventArgs e)
        {
            InsertMilestoneResponsible(sender);
        }

        protected void grdResponsibles_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
        {
            InsertMilestoneResponsible(sender);
        }

        private void InsertMilestoneResponsible(object sender)
        {
            try
            {                
                MilestoneResponsibleBLL businessLogic = new MilestoneResponsibleBLL(getLoginInfo());
                string login = string.Empty;

                // Exact type checks: the button reads the user box from the first row of the
                // grid's child control tree, while the grid's select event reads it from the
                // footer row. Any other sender leaves login empty.
                if (sender.GetType() == typeof(System.Web.UI.WebControls.Button))
                {
                    UserControls.SupplyTrackAutoCompleteUserEmail txtUserControl = (UserControls.SupplyTrackAutoCompleteUserEmail)grdResponsibles.Controls[0].Controls[0].FindControl("txtFirstUser");
                    login = txtUserControl.Login;
                }
                else if (sender.GetType() == typeof(System.Web.UI.WebControls.GridView))
                {
                    UserControls.SupplyTrackAutoCompleteUserEmail txtUserControl = (UserControls.SupplyTrackAutoCompleteUserEmail)((GridView)sender).FooterRow.FindControl("txtUser");
                    login = txtUserControl.Login;
                }

                // An empty login, including no user picked in the box, ends in the UserInvalid
                // message instead of an insert.
                if (login != string.Empty)
                {
                    // Uses IdMilestoneConfig.Value, so a request without that id throws here,
                    // outside the validation catch. The grid is reloaded right after so the new
                    // row shows.
                    businessLogic.InsertMilestoneResponsibleBaseOrCustom(login, IdMilestoneConfig.Value, IdSupplierCustomer);                    
                    LoadPopUp(IdMilestoneConfig, IdSupplierCustomer);
                    // The opener is refreshed only when both ids are present.
                    if(IdMilestoneConfig.HasValue && IdSupplierCustomer.HasValue)
                        ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
                }
                else
                {
                    lblErrorMessage.Text = Resources.SupplyTrack.UserInvalid;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrorMessage.Text = ex.Message;
            }
        }

        protected void grdResponsibles_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            MilestoneResponsibleBLL businessLogic = new MilestoneResponsibleBLL(getLoginInfo());
            MilestoneResponsible milestoneResponsible = new MilestoneResponsible();
            MilestoneConfigCustomBLL milestoneConfigBll = new MilestoneConfigCustomBLL(getLoginInfo());
            // The row's id comes from the hidden label in the deleted row, not from the grid's
            // data keys.
            int idMilestoneResponsible = int.Parse((grdResponsibles.Rows[e.RowIndex].FindControl("lblIdMilestoneResponsible") as Label).Text);

            milestoneResponsible = businessLogic.Select(idMilestoneResponsible);

            // When no responsible is found, nothing is deleted and the grid is not reloaded.
            if (milestoneResponsible != null)
            {
                // Base responsible: linked to a base config and to no customisation.
                if (milestoneResponsible.IdMilestoneConfig > 0 && milestoneResponsible.IdMilestoneConfig.HasValue && !milestoneResponsible.IdMilestoneConfigCustom.HasValue)
                {
                    // With a supplier/customer, the base row is kept. A customisation is created
                    // or reused for the pair, and an inactive custom row is inserted for the same
                    // login.
                    if (IdSupplierCustomer.HasValue)
                    {
                        int idMilestoneConfigCustom = milestoneConfigBll.EnsureMilestoneConfigCustom(IdMilestoneConfig.Value, IdSupplierCustomer.Value);
                        MilestoneResponsible newResponsible = new MilestoneResponsible();
                        newResponsible.IdMilestoneConfigCustom = idMilestoneConfigCustom;
                        newResponsible.Login = milestoneResponsible.Login;
                        newResponsible.Active = false;
                        businessLogic.Insert(newResponsible);
                    }
                    else
                    {                        
                        // With no supplier/customer, the base responsible is deleted for good.
                        // First, the inactive custom rows for this login are removed from every
                        // customisation of the same base config.
                        IList<MilestoneConfigCustom> configsCustom =    milestoneConfigBll.Select(new MilestoneConfigCustomFinder()
                                                                       {IdMilsetoneConfig = milestoneResponsible.IdMilestoneConfig.Value});

                        foreach (MilestoneConfigCustom config in configsCustom)
                        {
                           IList<MilestoneResponsible> list =  businessLogic.Select(new MilestoneResponsibleFinder()
                                                               {
                                                                   Login = milestoneResponsible.Login, 
                                                                   IdMilestoneConfigCustom = config.IdMilestoneConfigCustom,
                                                                   Active = false
                                                               });

                           // Only the first matching inactive row is deleted per customisation.
                           if (list.Count > 0)
                               businessLogic.PhysicalDelete(list[0].IdMilestoneResponsible);                                                                                     
                        }

                        businessLogic.PhysicalDelete(idMilestoneResponsible);
                    }
                }
                else if (milestoneResponsible.IdMilestoneConfigCustom > 0 && milestoneResponsible.IdMilestoneConfigCustom.HasValue && !milestoneResponsible.IdMilestoneConfig.HasValue)
                {
                    // Custom responsible: the base config behind its customisation is looked up so
                    // the code can check whether the same login is also a base responsible.
                    MilestoneConfigCustom config = milestoneConfigBll.Select(milestoneResponsible.IdMilestoneConfigCustom.Value);

                    IList<MilestoneResponsible> list =
                        businessLogic.Select(new MilestoneResponsibleFinder()
                        {
                            Login = milestoneResponsible.Login,
                            IdMilestoneConfig = config.IdMilsetoneConfig
                        });

                    // If the login also exists on the base config, the custom row is only
                    // deactivated. Otherwise it is removed completely.
                    if (list.Count > 0)
                    {
                        businessLogic.LogicalDelete(idMilestoneResponsible);
                    }
                    else
                    {
                        businessLogic.PhysicalDelete(idMilestoneResponsible);
                    }
                }

                // When the customisation now matches the base data, it is removed. The opener is
                // then refreshed.
                if (IdMilestoneConfig.HasValue && IdSupplierCustomer.HasValue)
                {
                    MilestoneConfigCustomBLL messageBll = new MilestoneConfigCustomBLL(getLoginInfo());
                    bool hasSameConfig = messageBll.CustomAndBaseHaveSameData(IdMilestoneConfig.Value, IdSupplierCustomer.Value);
                    if (hasSameConfig)
                        messageBll.DeleteCustomizationIfApplies(IdMilestoneConfig.Value, IdSupplierCustomer.Value);
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "Refresh", "javascript:window.opener.__doPostBack();", true);
                }
                // Rebinds the grid after any delete path so removed or deactivated rows are
                // reflected.
                LoadPopUp(IdMilestoneConfig, IdSupplierCustomer);
            }

        }
        #region Fields     

        protected ScriptManager Manager;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected Label lblErrorMessage;
        protected GridView grdResponsibles;

        /// <summary>
        /// Filled from the query string in Page_Load on every request; null when the parameter is
        /// absent.
        /// </summary>
        int? IdMilestoneConfig;
        int? IdSupplierCustomer;

        #endregion
    }
}
