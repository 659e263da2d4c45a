/*
 * Shows a user manual by redirecting the browser to a PDF under the site directory read from the
 * DirSitio setting. Only IdManual "1" is handled; any other value, or none, renders the page
 * without a redirect.
 */
#region Librerias
using SupplyTrack.BLL;
using SupplyTrack.Controls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using Image = System.Drawing.Image;
#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Pagina que muestra el manual de usuario
    /// </summary>
    public class Pop_ViewManual : System.Web.UI.Page
    {
        protected ScriptManager ScriptManager1;

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                String fileName = Request.QueryString["IdManual"];
                String dirSitio = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                String urlManual = String.Empty;

                switch (fileName)
                {
                    case "1":                        
                        // The "#toolbar=0" fragment is a PDF open parameter that asks the
                        // browser's viewer to hide its toolbar.
                        urlManual = dirSitio + @"/Docs/Manual_de_Usuario_Básico.pdf#toolbar=0";                        
                        showManual(urlManual);
                        break;
                }
            }       
        }
        #endregion 

        /// <summary>
        /// Método que muestra el archivo PDF del manual (en el servidor)
        /// </summary>
        /// <param name="urlManual">urlManual</param>
        private void showManual(String urlManual)
        {
            // Response.Redirect with one argument ends the current response, so nothing after this
            // call runs for the request.
            Response.Redirect(urlManual);
        }
    }
}
