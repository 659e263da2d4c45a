/*
 * Lets a signed-in user reach the pages for adding or searching BL masters. Page_Load builds a
 * SecurityBLL from the session login and redirects to the no-access page without role "1099". It
 * then shows each button only when its own role is held, and each click redirects to its page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Resources;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_BLMasterMenu : SupplyTrackPage
    {
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;

        protected void Page_Load(object sender, EventArgs e)
        {
            SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

            // Passing true ends the response at the redirect, so the button setup below never runs
            // for a user without the role.
            if (!securityBLL.IsInRole("1099")) Response.Redirect("~/formas/noacceso.aspx", true);

            // Role checks run on every request, postbacks included, so visibility always follows
            // the current login.
            ButtonNuevo.Visible = securityBLL.IsInRole("1100");
            ButtonConsultar.Visible = securityBLL.IsInRole("1101");

            Page.Title = Resources.SupplyTrack.BLMaster;
        }

        //Eventos//////////////////////////////////////////////////////////

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddBLMaster.aspx", true);
        }
        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchBLMaster.aspx", true);
        }
    }
}
