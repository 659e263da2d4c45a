/*
 * Master page for user-manual pages that enforces a live session and routes postbacks to document
 * pages. OnInit sends any user without a company in session or without an authenticated identity
 * through lnkCerrarSesion_Click1, which empties the session, signs out of forms authentication and
 * redirects to the login page. Page_Load then applies the culture stored in session and loads the
 * string resources named by the AppStrings setting. It also turns a postback whose __EVENTTARGET
 * is a short document code into a redirect to that document's form, passing __EVENTARGUMENT as the
 * identifier. EndSession does the same teardown but redirects to the AppsAccess page of the site
 * set under BRIMELORSite.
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
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace SupplyTrack.WEB.Masters
{
    public class MasterUserManual : System.Web.UI.MasterPage
    {

        #region Atributos

        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected System.Resources.ResourceManager LocRM;

        #endregion

        #region Eventos

        protected override void OnInit(System.EventArgs e)
        {
            // Runs before base initialisation, so the sign-out redirect ends the request before
            // the content page does any work.
            if (this.Session["IdCompania"] == null || !Page.User.Identity.IsAuthenticated)
            {
                lnkCerrarSesion_Click1(this, e);
            }
            base.OnInit(e);

        }

        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
                // Session["culture"] must be set, or ToString throws. CreateSpecificCulture yields
                // a specific culture usable for formatting even from a neutral name such as "es",
                // while the UI culture takes the name as it is.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                bool IsValidLogin = true;
                // IsValidLogin is set to true just above, so only a missing Login entry triggers
                // the sign-out and the redirect to the UrlFinSesion resource path.
                if (this.Session["Login"] == null || !IsValidLogin)
                {
                    FormsAuthentication.SignOut();
                    Response.Redirect("../" + LocRM.GetString("UrlFinSesion"));
                }

                // OC and OV go to OrdenesCompra.aspx with TipoOrden C or V, and FC and FV to
                // Facturas.aspx with TipoFactura C or V. Any other target matches no case and
                // causes no redirect.
                switch (Request.Params["__EVENTTARGET"])
                {
                    case "OC":
                        Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=C&IdOrden=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "OV":
                        Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=V&IdOrden=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "FC":
                        Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=C&i&IdFactura=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "FV":
                        Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=V&i&IdFactura=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "RU":
                        Response.Redirect("../../Formas/RecepcionUbicacion.aspx?IdRecepcion=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "PP":
                        Response.Redirect("../../Formas/Prepedimento.aspx?IdPrepedimento=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "CO":
                        Response.Redirect("../../Formas/CertificadOrigen.aspx?Referencia=" + Request.Params["__EVENTARGUMENT"], true);
                        break;
                    case "DT":
                        // DT expects an "id,type" argument; for example, "15,2" gives
                        // IdDocumentoTransporte=15&IdTipoTransporte=2. An argument with no comma
                        // makes arregloDocumento[1] throw IndexOutOfRangeException.
                        string[] arregloDocumento = Request.Params["__EVENTARGUMENT"].Split(',');
                        Response.Redirect("../../Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + arregloDocumento[0] + "&IdTipoTransporte=" + arregloDocumento[1], true);
                        break;
                }

            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Metodos

        protected void lnkCerrarSesion_Click1(object sender, EventArgs e)
        {
            try
            {
                // Removing all values before Abandon means nothing from the session can be read
                // for the rest of this request.
                Session.RemoveAll();
                Session.Clear();
                Session.Abandon();

                ConfigurationSettings.AppSettings["Culture"] = ConfigurationSettings.AppSettings["initLanguage"];

                FormsAuthentication.SignOut();
                Response.Redirect("~/Login.aspx", true);

            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void EndSession()
        {
            string strUrlEnJavaScript;
            // The target is the BRIMELORSite setting with /AppsAccess.aspx appended; the
            // one-argument Redirect also ends the response.
            strUrlEnJavaScript = ConfigurationSettings.AppSettings["BRIMELORSite"].ToString() + "/AppsAccess.aspx";
            this.Session.RemoveAll();
            this.Session.Clear();
            this.Session.Abandon();
            FormsAuthentication.SignOut();
            Response.Redirect(strUrlEnJavaScript);
        }

        #endregion

    }

}
