/*
 * Insurance menu page. On first load it sets the title and checks roles: a user holding neither
 * role 1168 nor 1169 is sent to the no-access page, and each button is shown only for its own
 * role. The two buttons only redirect to the add and search pages.
 */
using System;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_InsuranceMenu : SupplyTrackPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.Insurances;
                setSecuritySettings();
            }
        }

        private void setSecuritySettings()
        {
            BLL.SecurityBLL v_BLLSecurity = new BLL.SecurityBLL(getLoginInfo());
            // Redirect with true ends the response, so the visibility lines below run only for
            // users who hold at least one of the two roles.
            if (!v_BLLSecurity.IsInRole("1168") && !v_BLLSecurity.IsInRole("1169"))
                Response.Redirect("~/formas/noacceso.aspx", true);
            ButtonConsultar.Visible = v_BLLSecurity.IsInRole("1169");
            ButtonNuevo.Visible = v_BLLSecurity.IsInRole("1168");
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddInsurance.aspx", true);
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchInsurance.aspx", true);
        }
    }
}
