using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;
using System.Web.UI.HtmlControls;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Milestone : SupplyTrackPage
    {
        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo user = getLoginInfo();

            if (!IsPostBack)
            {
                this.LoadDocumentType();
            }

            SecurityBLL blsecurity = new SecurityBLL(user);
            if (blsecurity.IsInRole("1339")) //Rol de edicion y administración
                this.btnApply.Visible = true;
            else
                this.btnApply.Visible = false;
        }

        /// <summary>
        /// Loads the type of the document.
        /// </summary>
        protected void LoadDocumentType()
        {
            LoginInfo li = getLoginInfo();
            IList<MLDDocumentType> lstDocType = new List<MLDDocumentType>();
            DocumentTypeBLL docBLL = new DocumentTypeBLL(li);

            lstDocType = docBLL.SelectDocumentTypeDDL();

            ddlDocumentType.DataSource = lstDocType;
            ddlDocumentType.DataTextField = "DisplayName";
            ddlDocumentType.DataValueField = "IdDocumentType";
            ddlDocumentType.DataBind();

            ddlDocumentType.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddlDocumentType.SelectedValue = "-1";
        }

        /// <summary>
        /// Handles the SelectedIndexChange event of the ddlDocumentType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ddlDocumentType_SelectedIndexChange(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            MilestoneBLL mlBLL = new MilestoneBLL(li);

            txtDocNumber.WebServiceType = mlBLL.GetWebServiceType(ddlDocumentType.SelectedValue);
            this.ClearControls();
        }

        /// <summary>
        /// Handles the Select event of the txtDocNumber control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void txtDocNumber_Select(object sender, EventArgs e)
        {
            LoginInfo li = getLoginInfo();
            MilestoneBLL mlBLL = new MilestoneBLL(li);
            MilestoneConfig mile = new MilestoneConfig();

            if (mile != null)
            {
                lblCodeMilestone.Text = mile.Code + '/' + mile.Description;
            }
            object[] ubicacion = mlBLL.SearchCityDoc(this.ddlDocumentType.SelectedValue, int.Parse(this.txtDocNumber.valueID));
            this.txtLocation.Text = ubicacion[1].ToString();
            this.txtLocation.valueID = ubicacion[0].ToString();
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the controls.
        /// </summary>
        private void ClearControls()
        {
            txtDocNumber.Text = string.Empty;
            txtDocNumber.valueID = string.Empty;
            lblCodeMilestone.Text = string.Empty;
            txtLocation.Text = string.Empty;
            txtLocation.valueID = string.Empty;
            this.lblMessage.Text = string.Empty;
        }
        #endregion
    }
}
