/*
 * Serves the cargo release menu. On every request it switches the thread cultures to the session's
 * culture, loads localized strings and checks the session user's roles. A user without the entry
 * role is sent to the no-access page; everyone else sees only the buttons their roles allow. Each
 * button redirects to the add page or the search page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Threading;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_CargoReleaseMenu : SupplyTrackPage
    {
        protected ResourceManager LocRM;
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["culture"] must be set, or ToString throws before any role check runs.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            BLL.SecurityBLL objSecurityBLL = new BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]);

            if (!objSecurityBLL.IsInRole("1071"))
                Response.Redirect("~/formas/noacceso.aspx");

            // Button visibility is set on every request, postbacks included, not only on first
            // load.
            ButtonConsultar.Visible = objSecurityBLL.IsInRole("1073");
            ButtonNuevo.Visible = objSecurityBLL.IsInRole("1072");

            this.Page.Title = LocRM.GetString("CargoRelease");

            if (!IsPostBack)
            {
                lblTitulo.Text = LocRM.GetString("CargoRelease_CrossDock");
            }
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            // Passing true ends the response right away, so nothing after the redirect runs.
            Response.Redirect("Pag_AddCargoRelease.aspx?TipoOperacion=1", true);
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchCargoRelease.aspx", true);
        }
    }
}
