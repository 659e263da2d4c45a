/*
 * Shows a popup that embeds an external tariff page for the fraction given in the query string. On
 * every request, Page_Load sets the thread culture from Session["culture"]. Only on the first
 * request does it show the disclaimer text and add an iframe that points at the TariffAccess2URL
 * site.
 */
using System;
using System.Configuration;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_Fracciones : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Gives an empty string when the query string has no Fraccion key. The trimmed value is
        /// appended as it is to the iframe address.
        /// </summary>
        public string FraccionStr
        {
            get
            {
                string FraccionVar = string.Empty;
                if (Request.QueryString["Fraccion"] != null)
                {
                    FraccionVar = Request.QueryString["Fraccion"].ToString();
                }
                return FraccionVar.Trim();
            }
        }

        /// <summary>
        /// The new keyword hides an inherited Page_Load member. Culture is set before the
        /// disclaimer resource is read, so the text comes out in the session language.
        /// </summary>
        protected new void Page_Load(object sender, EventArgs e)
        {
            Cultura();

            if (!IsPostBack)
            {
                lblMensajes.Text = Resources.SupplyTrack.HTSInfoDisclaimer;
                ShowTariffAccessInfo();

            }


        }

        private void Cultura()
        {
            // The value "en" is widened to "en-US" for CurrentCulture because formatting needs a
            // specific culture. UI culture keeps the plain session value, so "es-MX" is used as it
            // is for both.
            if (Session["culture"].ToString() == "en") Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString() + "-US");
            else Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"].ToString());

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            // The base name for the resource manager comes from the AppStrings app setting and is
            // resolved against the executing assembly.
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
        }

        private void ShowTariffAccessInfo()
        {
            HtmlGenericControl frame = new HtmlGenericControl("iframe");
            frame.Attributes["src"] = ApplicationSettings.TariffAccess2URL + "/Pages/Fracciones.aspx?Fraccion=" + FraccionStr;
            frame.Attributes["style"] = "width: 100%; height: 1000px; border: none;";
            frame.Attributes["scrolling"] = "auto";
            frame.Attributes["frameborder"] = "0";
            frame.Attributes["seamless"] = "seamless";
            frame.Attributes["id"] = "tariffAccessInfo";
            frame.Attributes["allowfullscreen"] = "true";
            frame.Attributes["allowtransparency"] = "true";
            // The sandbox still lets the embedded page run scripts, submit forms, open popups and
            // keep its own origin.
            frame.Attributes["sandbox"] = "allow-same-origin allow-scripts allow-popups allow-forms";
            phTariffAccessInfo.Controls.Add(frame);
        }


    }
}
