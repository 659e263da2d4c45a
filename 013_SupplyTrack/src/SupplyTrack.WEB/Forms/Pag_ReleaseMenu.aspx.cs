/*
 * Entry menu for releases: it sets the thread culture from the session, checks access and shows
 * the New and Search buttons according to role codes chosen by the Tipo query value, titles the
 * page, and redirects to the add or search page carrying Tipo on. The access checks have three
 * branches: "P", "S", and any other or missing value. ReleaseType reads Tipo too, but it reduces
 * the value to 'P', 'S' or 'R' only for choosing the title.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_ReleaseMenu : SupplyTrackPage
    {
        protected ResourceManager locRM;
        protected Label lblTitulo;
        protected Button ButtonNuevo;
        protected Button ButtonConsultar;

        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // The formatting culture is made specific, while the UI culture for resources may
                // stay neutral.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"] as string);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] as string);

                locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                if (Session["Tipo"].ToString() == "P")
                    this.ButtonNuevo.Visible = false;

                SecurityBLL securityBLL = new SecurityBLL(getLoginInfo());
                
                // Each branch needs one role code to view the page and separate codes for the
                // Search and New buttons; any Tipo other than "P" or "S", including none, uses the
                // third set.
                if (Request.QueryString["Tipo"] == "P")
                {
                    if (!securityBLL.IsInRole("1108"))
                        Response.Redirect("~/formas/noacceso.aspx");

                    ButtonConsultar.Visible = securityBLL.IsInRole("1111");
					ButtonNuevo.Visible = securityBLL.IsInRole("1114");
                }
                else if (Request.QueryString["Tipo"] == "S")
                {
                    if (!securityBLL.IsInRole("1115"))
                        Response.Redirect("~/formas/noacceso.aspx");

                    ButtonConsultar.Visible = securityBLL.IsInRole("1118");
                    ButtonNuevo.Visible = securityBLL.IsInRole("1121");
                }
                else
                {
                    if (!securityBLL.IsInRole("1135"))
                        Response.Redirect("~/formas/noacceso.aspx");

                    ButtonConsultar.Visible = securityBLL.IsInRole("1138");
                    ButtonNuevo.Visible = securityBLL.IsInRole("1141");
                }

                if (!IsPostBack)
                {
                    loadLabels();
                }
            }

            catch (Exceptions.SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reduces Tipo to one letter: missing or empty gives 'P'; otherwise the first character
        /// after trimming, where 'S' and 'R' are kept and anything else becomes 'P'. Example:
        /// "Sales" gives 'S', "X" gives 'P'.
        /// </summary>
        protected char ReleaseType
        {
            get
            {
                string typestring = Request.QueryString["Tipo"];
                char typechar = (typestring == null || typestring == "" ? 'P' : typestring.Trim()[0]);
                switch (typechar)
                {
                    case 'S':
                    case 'R':
                        break;
                    default:
                        typechar = 'P';
                        break;
                }

                return typechar;
            }
        }

        private void loadLabels()
        {
            // 'P' picks the purchase title, 'S' the sales title, and 'R', the only other value
            // ReleaseType returns, picks reshipment.
            Title = lblTitulo.Text = ReleaseType == 'P' ? Resources.SupplyTrack.PurchaseRelease :
                ReleaseType == 'S' ? Resources.SupplyTrack.SalesRelease :
                Resources.SupplyTrack.ReshipmentRelease;
        }

        protected void ButtonNuevo_Click(Object sender, EventArgs e)
        {
            // Passes the raw Tipo value on, or "P" when it is missing, so the next page applies
            // its own handling.
            Response.Redirect("Pag_AddRelease.aspx?Tipo=" + (Request.QueryString["Tipo"] ?? "P"), true);
        }

        protected void ButtonConsultar_Click(Object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchRelease.aspx?Tipo=" + (Request.QueryString["Tipo"] ?? "P"), true);
        }
    }
}
