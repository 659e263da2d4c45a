/*
 * Lets a user choose inbound or outbound operation and a supplier or customer, then lists that
 * party's milestone configurations in a paged grid and edits their descriptions. The operation
 * choice and the selected party id are kept in static properties, and every grid handler reads
 * them when it rebinds through grdDescriptionsItems. Row binding marks a milestone as following
 * the company description unless its customization has an active translation in the user's
 * culture. Saving a row removes or deactivates the customization, or stores new text through
 * ApplyConfigurationCustom. A static page method returns the base description for client script.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.WEB.Code;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.UserControls;
using System.Web.Services;

using SupplyTrack.Tools;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfigurationDescription : SupplyTrackPage
    {
        /// <summary>
        /// Backing fields are static, so every instance of this page in the process reads and
        /// writes the same two values, and they persist across postbacks without view state.
        /// </summary>
        private static bool IB;
        private static int IdSC;
       
        /// <summary>
        /// True when the operation list has "1" selected, meaning suppliers; false means customers.
        /// </summary>
        public static bool Inbound 
        {
            get { return IB; } 
            set { IB = value; } }

        /// <summary>
        /// Id of the supplier or customer chosen in the autocomplete; later postbacks rebind the
        /// grid from this value.
        /// </summary>
        public static int  IdSupplierCustomer 
        {
            get { return IdSC; }
            set { IdSC = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first request, so that later postbacks keep the user's list choice and
            // the autocomplete settings.
            if(!IsPostBack)
            {
               
                Pag_MilestoneConfigurationDescription.Inbound = ((this.rblTipoOperacion.SelectedValue == "1") ? true : false);

                this.lblTitle.InnerText = Resources.SupplyTrack.MilestoneConfigDescription;
                this.lblMessageInoundOutBound.Visible = false;
                // The "1" option points the autocomplete at the supplier service and relabels the
                // field; any other value switches both to customers.
                if (this.rblTipoOperacion.SelectedValue == "1")
                {
                    acSupplierCustomer.WebServiceType = WService.Supplier;
                    this.lblSupplierCustomer.Text = Resources.SupplyTrack.Supplier;
                }
                else
                {
                    acSupplierCustomer.WebServiceType = WService.CustomerNumber;
                    this.lblSupplierCustomer.Text = Resources.SupplyTrack.Customer;
                }
            }
        }

        /// <summary>
        /// Switching between inbound and outbound invalidates the chosen party, so the autocomplete
        /// is cleared and the grid is emptied until a new party is picked.
        /// </summary>
        protected void rblTipoOperacion_Changed(object sender, EventArgs e)
        {
            Pag_MilestoneConfigurationDescription.Inbound = ((this.rblTipoOperacion.SelectedValue == "1") ? true : false);
            this.acSupplierCustomer.valueID = string.Empty;
            this.acSupplierCustomer.Text = string.Empty;
           
            if (this.rblTipoOperacion.SelectedValue == "1")
            {
                acSupplierCustomer.WebServiceType = WService.Supplier;
                this.lblSupplierCustomer.Text = Resources.SupplyTrack.Supplier;
            }
            else
            {
                acSupplierCustomer.WebServiceType = WService.CustomerNumber;
                this.lblSupplierCustomer.Text = Resources.SupplyTrack.Customer;
            }

            // The warning text is set here but never made visible again after Page_Load hid it, so
            // its visibility is governed by markup or other code.
            if (Pag_MilestoneConfigurationDescription.Inbound)
                this.lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectSuppliers;
            else
                this.lblMessageInoundOutBound.Text = Resources.SupplyTrack.ChangesAffectCustomers;
            this.trGridEditDescriptions.Visible = false;

            // Any id that is not positive makes grdDescriptionsItems return an empty list, so -1
            // binds an empty grid.
            this.grdDescriptions.DataSource = grdDescriptionsItems(-1);
            this.grdDescriptions.EditIndex = -1;
            this.grdDescriptions.DataBind();
        }

        /// <summary>
        /// Runs when the autocomplete reports a selection, with the autocomplete as sender.
        /// </summary>
        protected void SearchbySupplierCustomer(object sender, EventArgs e)
        {
            SupplyTrackAutocompleteAdd _acSupplierCustomer = sender as SupplyTrackAutocompleteAdd;
            // int.Parse throws if valueID is empty or not an integer, so this relies on the
            // autocomplete always supplying a numeric id.
            Pag_MilestoneConfigurationDescription.IdSupplierCustomer = int.Parse(_acSupplierCustomer.valueID);
            this.trGridEditDescriptions.Visible = true;

            this.grdDescriptions.DataSource = grdDescriptionsItems(Pag_MilestoneConfigurationDescription.IdSupplierCustomer);
            this.grdDescriptions.EditIndex = -1;
            this.grdDescriptions.DataBind();
        }

        #region grdDescriptions

        /// <summary>
        /// Fills each data row's controls from its MilestoneConfig, using different control ids for
        /// display rows and for the row in edit mode.
        /// </summary>
        protected void grdDescriptions_Databound(object sender, GridViewRowEventArgs e)
        {
            MilestoneConfigBLL _BLL = new MilestoneConfigBLL(getLoginInfo());
            IList<MilestoneConfig> oMilestoneConfigLng=new List<MilestoneConfig>();
            MilestoneConfigFinder oMilestoneConfigFinder = new MilestoneConfigFinder();
            // Stays false unless the customization has an active translation in the user's
            // culture; false means the row follows the company description.
            bool bListed = false;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                MilestoneConfig oMilestoneConfig = (MilestoneConfig)e.Row.DataItem;
                
                // Only plain Normal or Alternate rows land here; a row carrying other state flags,
                // such as Selected, matches neither branch and gets no values.
                if (e.Row.RowState == DataControlRowState.Normal || e.Row.RowState == DataControlRowState.Alternate)
                {
                    
                    Label _lblMilestone = ((Label)e.Row.FindControl("lblMilestone"));
                    _lblMilestone.Text = oMilestoneConfig.Code;
                    Label _lblDescription = ((Label)e.Row.FindControl("lblDescription"));
                    _lblDescription.Text = oMilestoneConfig.Description;
                    Label _lblIdMilestoneConfigCustom = ((Label)e.Row.FindControl("lblIdMilestoneConfigCustom"));
                    // Rows with no customization leave the id label empty and skip the lookup, so
                    // the checkbox ends up checked.
                    if (oMilestoneConfig.IdMilestoneConfigCustom.HasValue)
                    {
                        _lblIdMilestoneConfigCustom.Text = oMilestoneConfig.IdMilestoneConfigCustom.ToString();

                        oMilestoneConfigFinder.IdMilestoneConfigCustom = oMilestoneConfig.IdMilestoneConfigCustom;
                        oMilestoneConfigFinder.Culture = getLoginInfo().Culture;
                        oMilestoneConfigFinder.Active = true;
                        oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);
                        if (oMilestoneConfigLng.Count > 0) bListed = true;
                    }
                    
                    
                    CheckBox _chkSameAsCompany = ((CheckBox)e.Row.FindControl("chkSameAsCompany"));
                    if (!bListed)
                    {
                        _chkSameAsCompany.Checked = true;
                        
                    }
                    else
                    {
                        _chkSameAsCompany.Checked = false;
                        
                    }
                    // In display rows the checkbox only shows the state; it is changed in edit
                    // mode.
                    _chkSameAsCompany.Enabled = false;
                }
                else if (e.Row.RowState == DataControlRowState.Edit || e.Row.RowState == (DataControlRowState.Alternate | DataControlRowState.Edit))
                {
                    Label _lblMilestone = ((Label)e.Row.FindControl("lblMilestoneEdit"));
                    _lblMilestone.Text = oMilestoneConfig.Code;
                    TextBox _txtDescriptions = ((TextBox)e.Row.FindControl("txtDescription"));
                    _txtDescriptions.Text = oMilestoneConfig.Description;
                    Label _lblIdMilestoneConfigCustom = ((Label)e.Row.FindControl("lblIdMilestoneConfigCustomEdit"));
                    // A nullable with no value prints as an empty string, which
                    // grdDescriptions_RowUpdating reads as "no customization yet".
                    _lblIdMilestoneConfigCustom.Text = oMilestoneConfig.IdMilestoneConfigCustom.ToString();
                    if (oMilestoneConfig.IdMilestoneConfigCustom.HasValue)
                    {
                        oMilestoneConfigFinder.IdMilestoneConfigCustom = oMilestoneConfig.IdMilestoneConfigCustom;
                        oMilestoneConfigFinder.Culture = getLoginInfo().Culture;
                        oMilestoneConfigFinder.Active = true;
                        oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);
                        if (oMilestoneConfigLng.Count > 0) bListed = true;
                    }
                    CheckBox _chkSameAsCompanyEdit = ((CheckBox)e.Row.FindControl("chkSameAsCompanyEdit"));
                    
                    // Typing in the description calls client-side SetCheckBox with the textbox and
                    // checkbox client ids, letting script update the checkbox as the text changes.
                    _txtDescriptions.Attributes.Add("oninput", "return SetCheckBox('" + _txtDescriptions.ClientID + "','" + _chkSameAsCompanyEdit.ClientID + "');");
                    // Clicking the checkbox calls client-side GetBaseDescription with the base
                    // milestone id and both client ids, letting script fetch the company text into
                    // the textbox.
                    _chkSameAsCompanyEdit.Attributes.Add("onclick", "return GetBaseDescription('" + oMilestoneConfig.IdMilestoneConfig + "','" + _txtDescriptions.ClientID + "','" + _chkSameAsCompanyEdit.ClientID + "');");


                    if (!bListed)
                    {
                        _chkSameAsCompanyEdit.Checked = true;
                        
                    }
                    else
                    {
                        _chkSameAsCompanyEdit.Checked = false;
                    }

                }
            }
        }

        /// <summary>
        /// Each grid event rebinds from grdDescriptionsItems because the grid has no declarative
        /// data source to reload from.
        /// </summary>
        protected void grdDescriptions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            grdDescriptions.EditIndex = e.NewEditIndex;
            grdDescriptions.DataSource = grdDescriptionsItems(Pag_MilestoneConfigurationDescription.IdSupplierCustomer);
            grdDescriptions.DataBind();	
        }

        protected void grdDescriptions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            grdDescriptions.EditIndex = -1;
            grdDescriptions.DataSource = grdDescriptionsItems(Pag_MilestoneConfigurationDescription.IdSupplierCustomer);

            grdDescriptions.DataBind();	
        }

        /// <summary>
        /// Saves one edited row; the checked state of the checkbox chooses between reverting to the
        /// company description and saving custom text.
        /// </summary>
        protected void grdDescriptions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            MilestoneConfigFinder oMilestoneConfigFinder = new MilestoneConfigFinder();
            MilestoneConfigBLL _BLL = new MilestoneConfigBLL(getLoginInfo());
            MilestoneConfigCustomBLL _MilestoneConfigCustomBLL = new MilestoneConfigCustomBLL(getLoginInfo());
            MilestoneConfig _MilestoneConfig = new MilestoneConfig();
            
            // Controls are found by their position in the row: the button and textbox in the third
            // cell, the checkbox in the second.
            Button _btnApplyItem = (Button)grdDescriptions.Rows[e.RowIndex].Cells[2].FindControl("btnApplyItem");
            TextBox _txtDescription = (TextBox)grdDescriptions.Rows[e.RowIndex].Cells[2].FindControl("txtDescription");
            CheckBox _chkSameAsCompanyEdit = (CheckBox)grdDescriptions.Rows[e.RowIndex].Cells[1].FindControl("chkSameAsCompanyEdit");
            Label _lblIdMilestoneConfigCustomEdit = (Label)grdDescriptions.Rows[e.RowIndex].FindControl("lblIdMilestoneConfigCustomEdit");

            // int.MinValue marks "no customization"; it fails the greater-than-zero test below, so
            // nothing is removed when the label is empty.
            int idMilestoneConfigCustom = int.MinValue;
            // The Apply button's CommandArgument holds the base milestone configuration id and
            // must parse as an integer.
            int idMilestoneConfig = int.Parse(_btnApplyItem.CommandArgument);
            
            
            if (!String.IsNullOrEmpty(_lblIdMilestoneConfigCustomEdit.Text))
            {
                idMilestoneConfigCustom = int.Parse(_lblIdMilestoneConfigCustomEdit.Text);
            }
            // Checked means the party should use the company description again.
            if (_chkSameAsCompanyEdit.Checked)
            {                
                // remove config from customer
                if (idMilestoneConfigCustom > 0)
                {
                    
                    MilestoneResponsibleBLL MilestoneResponsibleBLL = new MilestoneResponsibleBLL(getLoginInfo());
                    IList<MilestoneResponsible> milestoneResponsibleList = new List<MilestoneResponsible>();
                    MilestoneResponsibleFinder milestoneResponsibleFinder = new MilestoneResponsibleFinder();
                    milestoneResponsibleFinder.IdMilestoneConfigCustom = idMilestoneConfigCustom;
                    milestoneResponsibleList = MilestoneResponsibleBLL.Select(milestoneResponsibleFinder);

                    NotificationTemplateBLL _NotificationTemplateBLL = new NotificationTemplateBLL(getLoginInfo());
                    IList<NotificationRecipient> _NotificationRecipientsList = new List<NotificationRecipient>();
                    NotificationRecipientFinder _NotificationRecipientFinder = new NotificationRecipientFinder();
                    _NotificationRecipientFinder.IdMilestoneConfigCustom = idMilestoneConfigCustom;
                    _NotificationRecipientsList = _NotificationTemplateBLL.SelectNotificationRecipients(_NotificationRecipientFinder);


                    // The customization is deleted outright only when no responsible person and no
                    // notification recipient points at it. For example, one recipient and zero
                    // responsibles take the else branch instead.
                    if (milestoneResponsibleList.Count <= 0 && _NotificationRecipientsList.Count <= 0)
                    {
                        _MilestoneConfigCustomBLL.DeleteCustomization(idMilestoneConfig, IdSupplierCustomer);
                    }
                    else
                    {
                        // With references still in place the customization is kept and only its
                        // translation in the user's culture is deactivated, which makes the row
                        // show as following the company again.
                        oMilestoneConfigFinder.Culture = getLoginInfo().Culture;
                        oMilestoneConfigFinder.IdMilestoneConfigCustom = idMilestoneConfigCustom;
                        IList<MilestoneConfig> oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);
                        if (oMilestoneConfigLng.Count > 0)
                        {
                            _MilestoneConfig.IdMilestoneConfigCustom = idMilestoneConfigCustom;
                            _MilestoneConfig.Active = false;
                            _MilestoneConfig.Culture = getLoginInfo().Culture;
                            _BLL.UpdateMilestoneConfigLng(_MilestoneConfig);
                        }
                    }
                }
            }
            else
            {
                
                // Unchecked with empty text saves nothing; the grid is just rebound.
                if (!String.IsNullOrEmpty(_txtDescription.Text))
                {

                    // Reads the base description of this milestone in the user's culture to
                    // compare with the typed text.
                    oMilestoneConfigFinder.Culture = getLoginInfo().Culture;
                    oMilestoneConfigFinder.IdMilestoneConfig = idMilestoneConfig;
                    IList<MilestoneConfig> oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);

                    string description = string.Empty;
                    if (oMilestoneConfigLng.Count > 0)
                    {
                        description = oMilestoneConfigLng[0].Description;                   
                    }

                    // string.Compare here is case-sensitive, so text that differs only in letter
                    // case still counts as a change. Text equal to the base description creates no
                    // customization.
                    if (string.Compare(description, _txtDescription.Text) != 0)
                    {
                        
                        // The customization is keyed by operation direction, party, company,
                        // culture and base milestone.
                        _MilestoneConfig.Inbound = Inbound;
                        _MilestoneConfig.IdSupplierCustomer = IdSupplierCustomer;
                        _MilestoneConfig.Description = _txtDescription.Text;
                        _MilestoneConfig.IdCompany = getLoginInfo().IdCompany;
                        _MilestoneConfig.Culture = getLoginInfo().Culture;
                        _MilestoneConfig.IdMilestoneConfig = idMilestoneConfig;
                        _MilestoneConfig.Enabled = true;


                        idMilestoneConfigCustom =  _BLL.ApplyConfigurationCustom(_MilestoneConfig);

                    }
                }
            }


            // Leaving edit mode and rebinding keeps the grid on the page the user was editing.
            int pgIndx = grdDescriptions.PageIndex;
            grdDescriptions.EditIndex = -1;
            grdDescriptions.PageIndex = pgIndx;
            grdDescriptions.DataSource = grdDescriptionsItems(IdSupplierCustomer);
            grdDescriptions.DataBind();	
        }

        /// <summary>
        /// Paging rebinds the new page from the current static party and direction.
        /// </summary>
        public void grdDescriptions_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdDescriptions.PageIndex = e.NewPageIndex;
            grdDescriptions.DataSource = grdDescriptionsItems(IdSupplierCustomer);
            grdDescriptions.DataBind();
        }

        /// <summary>
        /// Returns the grid rows for the current company, party, direction and culture, limited to
        /// enabled configurations.
        /// </summary>
        public IList<MilestoneConfig> grdDescriptionsItems(int _IdSupplierCustomer) 
        {
            MilestoneConfigBLL _BLL = new MilestoneConfigBLL(getLoginInfo());
            IList<MilestoneConfig> oOperationLng = new List<MilestoneConfig>();
            // The parameter only decides whether to query: zero or negative returns an empty list.
            // The finder itself uses the static IdSupplierCustomer and Inbound values.
            if (_IdSupplierCustomer > 0)
            {
                oOperationLng = new MilestoneConfigBLL(getLoginInfo()).Select(new MilestoneConfigFinder
                {
                    IdCompany = getLoginInfo().IdCompany,
                    IdSupplierCustomer = IdSupplierCustomer,
                    Inbound = Inbound,
                    Culture = getLoginInfo().Culture,
                    Enabled = true
                });
            }
            
            return oOperationLng;
        }

        #endregion

        /// <summary>
        /// Static page method callable from client script; it returns the company description of
        /// one milestone as a plain string.
        /// </summary>
        [WebMethod]
        public static string GetBaseDescription(int idMilestoneConfig)
        {
            string baseDescription = string.Empty;
            
            MilestoneConfigFinder oMilestoneConfigFinder = new MilestoneConfigFinder();
            MilestoneConfigBLL _BLL = new MilestoneConfigBLL(getLoginInfo());            

            oMilestoneConfigFinder.Culture = getLoginInfo().Culture;
            oMilestoneConfigFinder.IdMilestoneConfig = idMilestoneConfig;
            
            IList<MilestoneConfig> oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);
            // The user's culture comes first; when it has no row, a second query runs with an
            // empty culture, and if that also finds nothing the result is an empty string.
            if (oMilestoneConfigLng.Count > 0)
            {
                baseDescription = oMilestoneConfigLng[0].Description;                
            }
            else
            {
                oMilestoneConfigFinder.Culture = string.Empty;
                oMilestoneConfigFinder.IdMilestoneConfig = idMilestoneConfig;

                oMilestoneConfigLng = _BLL.SelectMilestoneConfigLng(oMilestoneConfigFinder);
                if (oMilestoneConfigLng.Count > 0)
                {
                    baseDescription = oMilestoneConfigLng[0].Description;
                }
            }

            return baseDescription;
        }
        
    }
}
