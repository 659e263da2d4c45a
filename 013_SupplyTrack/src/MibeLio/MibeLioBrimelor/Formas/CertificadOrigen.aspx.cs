/*
 * Menu page for certificates of origin. On every load, including postbacks, it checks the session
 * login for role 837, redirects to the no-access page if the role is missing, and sets the title
 * from resources; its button navigates to the certificate query page.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL.CertificadoOrigen;
using SupplyTrack.Objects;
using SupplyTrack.Objects.BusinesObjectsValidation;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_CertificateOfOriginMenu : SupplyTrackPage
    {

        #region Atributos

        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Button ButtonConsultar;

        #endregion

        #region Eventos

        protected void Page_Load(object sender, EventArgs e)
        {
            SupplyTrack.BLL.SecurityBLL objSecurit = new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]);
            if (!objSecurit.IsInRole("837")) Response.Redirect("~/formas/noacceso.aspx");
            lblTitulo.Text = Resources.SupplyTrack.DocumentOfOriginManager;
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            // Passing true ends the current response right after the redirect.
            Response.Redirect("~/formas/ConsultarCertificadoOrigen.aspx", true);
        }


        #endregion



    }
}
