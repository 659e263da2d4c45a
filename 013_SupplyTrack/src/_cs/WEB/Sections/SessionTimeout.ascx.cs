/*
 * On each load, points the session-expired dialog at the style folder from the shared URL
 * settings.
 */
using System;

namespace SupplyTrack.WEB.Sections
{
    public partial class SessionTimeout : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            dlgSessionExpired.StyleFolder = SupplyTrack.Tools.Urls.StyleFolderSessionTimeOut;
        }
    }
}
