/*
 * Code-behind for the warehouse withdrawal menu page, which only localizes its text and sends the
 * user to one of two other pages. Page_Load runs on every request and sets the thread cultures
 * from the session before loading strings, so the localized title follows the user's chosen
 * language. Each button handler redirects to the new-withdrawal or search page.
 */
using System;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_WWithdrawalMenu : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Button ButtonNuevo;
        protected System.Web.UI.WebControls.Button ButtonConsultar;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The formatting culture goes through CreateSpecificCulture so a neutral name such as
            // "es" still gets a regional culture for numbers and dates, while the UI culture takes
            // the name as given; a missing session value makes both calls fail.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"] as string);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"] as string);
            LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
            this.Page.Title = LocRM.GetString("SalidaAlmacen");

            // The title is reset on every request, but the label is filled only on the first load
            // and keeps its text on postbacks through view state.
            if (!IsPostBack)
            {
                lblTitulo.Text = LocRM.GetString("SalidaAlmacen");
            }
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_AddWWithdrawal.aspx");
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchWWithdrawal.aspx");
        }
    }
}
