/*
 * Serves the WMS reception menu. Each request sets the thread cultures from the session's culture
 * and loads localized strings. The page title is set every time, while the heading label is filled
 * only on first load. The two buttons redirect to the pending-reception and search pages.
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

using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_WMSReceptionMenu : SupplyTrackPage
    {
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;
        protected ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["culture"] must be present, or ToString throws before anything else runs.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

            this.Page.Title = LocRM.GetString("WMSRecepcion");

            if (!IsPostBack)
            {
                lblTitulo.Text = LocRM.GetString("WMSRecepcion");
            }
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {
            // Redirect with no second argument ends the response, the same as passing true.
            Response.Redirect("Pag_WMSReceptionPending.aspx?TipoOperacion=1");
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchWMSReception.aspx");
        }
    }
}
