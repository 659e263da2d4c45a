/*
 * Gives the page markup absolute URLs for its style sheets and favicon. Most sheet paths are
 * resolved from app-relative paths when the control is constructed. BrimelorStyleSrc is chosen in
 * OnInit from a session flag. Reading FaviconSrc also registers a startup script that adds the
 * favicon link to the page head.
 */
using System;

namespace SupplyTrack.WEB.Sections
{
    public partial class StyleResources : System.Web.UI.UserControl
    {
        protected string DefaultStyleSrc = System.Web.VirtualPathUtility.ToAbsolute("~/WEB/Resources/EstiloGenerico.css");
        protected string BaseStyleSrc = System.Web.VirtualPathUtility.ToAbsolute("~/WEB/Resources/Estilo.css");
        protected string BrimelorStyleSrc;
        protected string MenuStyleSrc = System.Web.VirtualPathUtility.ToAbsolute("~/WEB/Resources/Menu/MenuStyle/style.css");
        protected string VideoStyleSrc = System.Web.VirtualPathUtility.ToAbsolute("~/WEB/Resources/video-js.css");

        /// <summary>
        /// Each read registers a script that appends a shortcut-icon link with the session's
        /// favicon URL, then returns that URL, or the site-root favicon.ico when it is null or
        /// empty.
        /// </summary>
        protected string FaviconSrc
        {
            get
            {
                string strPath = SupplyTrack.Objects.SessionInfo.Current.FaviconURL;
                string strScript = @"
                    <script type='text/javascript'>
                    var link = document.createElement('link');
                    link.rel = 'shortcut icon';
                    link.href = '{0}';
                    document.getElementsByTagName('head')[0].appendChild(link);
                    </script>";

                strScript = string.Format(strScript, strPath);
                Page.RegisterStartupScript("changeFavicon", strScript);

                if (!string.IsNullOrEmpty(strPath))
                    return strPath;
                else
                    return System.Web.VirtualPathUtility.ToAbsolute("~/favicon.ico");
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // A value under "desarrollo" in the session selects the local sheet; otherwise the URL
            // is the site setting followed directly by the style setting.
            BrimelorStyleSrc = Session["desarrollo"] != null ? System.Web.VirtualPathUtility.ToAbsolute("~/WEB/Resources/brimelor.css") : System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"] + System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSTYLE"];
        }
    }
}
