/*
 * Menu page that, on first load, sends users lacking one role to the no-access page and enables
 * its only button, which redirects to the search page, just for a second role.
 */
using System;
using SupplyTrack.WEB.Base;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MaxMinMerchandiseRequestMenu : SupplyTrackPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                this.setSecuritySettings();
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchMaxMinMerchandiseRequest.aspx", true);
        }

        private void setSecuritySettings()
        {
            SecurityBLL securityBll = new SecurityBLL(getLoginInfo());
            // Redirect with true ends the response, so the next line runs only for users who hold
            // the first role.
            if (!securityBll.IsInRole("1159")) Response.Redirect("~/Formas/noacceso.aspx", true);
            this.ButtonConsultar.Enabled = securityBll.IsInRole("1160");
        }
    }
}
