/*
 * Master page for dashboard screens. It checks authentication, sizes the form and routes coded
 * postbacks to detail forms. OnInit sends the user to the sign-out routine when the login check
 * fails or throws. Page_Load sets the form width from the FSDB session flag and turns off response
 * caching. It signs out the forms cookie when Session["Login"] is missing. It then redirects
 * postbacks whose event target is a known short code to the matching form, passing the event
 * argument as the record id. lnkCerrarSesion_Click1 and EndSession both clear the session, sign
 * out and redirect to the login page built from configuration.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace SupplyTrack.WEB.Masters
{
    public partial class MasterDefaultDashboard : System.Web.UI.MasterPage
    {
        /// <summary>
        /// The check runs before base.OnInit, and the redirect in lnkCerrarSesion_Click1 passes
        /// endResponse true, so an unauthenticated request stops before child controls initialize.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {

            try
            {

                if (!SupplyTrack.Objects.LoginInfo.IsAuthenticated(this.Context))
                {
                    lnkCerrarSesion_Click1(this, e);
                }
            }
            catch (Exception)
            {
                lnkCerrarSesion_Click1(this, e);

            }

            base.OnInit(e);


        }

        protected void Page_Load(object sender, System.EventArgs e)
        {

            try
            {

                // A missing FSDB entry counts as "0".
                string fsdb = (System.Web.HttpContext.Current.Session["FSDB"] ?? "0").ToString();

                // "1" gives a 97% wide form and anything else 80%, with the same 960px minimum in
                // both cases.
                if (fsdb == "1")
                    Form1.Attributes.Add("style", "width: 97%;  min-width:960px; margin: 0 auto;");
                else
                    Form1.Attributes.Add("style", "width: 80%;  min-width:960px; margin: 0 auto;");

                // Marking the response no-cache and already expired makes browsers request the
                // page again instead of showing a stored copy.
                this.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                this.Response.Cache.SetExpires(System.DateTime.Now);

                // This only removes the forms authentication cookie. The current request carries
                // on.
                if (this.Session["Login"] == null)
                {
                    FormsAuthentication.SignOut();
                }

                #region 21/09/2011 - Comportamiento no deseado 9633
                string Command;
                try
                {
                    // __EVENTTARGET is the field that ASP.NET's __doPostBack fills, so client
                    // script can post a short code here instead of a control id.
                    Command = this.Request.Params["__EVENTTARGET"];

                }
                catch (Exception)
                {
                    Command = null;
                }
                if (Command != null)
                {
                    // OC and OV open the order form with type C or V. FC and FV open the invoice
                    // form. RU, PP and CO pass the argument as a reception id, a prepedimento id
                    // or a reference. Any other code falls through without redirecting.
                    switch (Command)
                    {
                        case "OC":
                            this.Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=C&IdOrden=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "OV":
                            this.Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=V&IdOrden=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "FC":
                            this.Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=C&i&IdFactura=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "FV":
                            this.Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=V&i&IdFactura=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "RU":
                            this.Response.Redirect("../../Formas/RecepcionUbicacion.aspx?IdRecepcion=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "PP":
                            this.Response.Redirect("../../Formas/Prepedimento.aspx?IdPrepedimento=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "CO":
                            this.Response.Redirect("../../Formas/CertificadOrigen.aspx?Referencia=" + this.Request.Params["__EVENTARGUMENT"]);
                            break;
                        case "DT":
                            // DT expects "id,type". For example, "15,2" yields
                            // IdDocumentoTransporte=15&IdTipoTransporte=2. An argument without a
                            // comma makes Arg[1] throw.
                            string[] Arg = this.Request.Params["__EVENTARGUMENT"].Split(',');
                            this.Response.Redirect("../../Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + Arg[0] + "&IdTipoTransporte=" + Arg[1]);
                            break;
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Empties and abandons the session, signs out and redirects to the login page with
        /// endResponse true.
        /// </summary>
        protected void lnkCerrarSesion_Click1(object sender, EventArgs e)
        {
            try
            {
                string RedirectLogin = System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"].ToString() + "/AppsAccess.aspx";
                this.Session.RemoveAll();
                this.Session.Clear();
                this.Session.Abandon();

                // Writes into the in-memory AppSettings collection, so the Culture value changes
                // for the whole application, not just this user.
                System.Configuration.ConfigurationSettings.AppSettings["Culture"] = System.Configuration.ConfigurationSettings.AppSettings["initLanguage"];
                System.Web.Security.FormsAuthentication.SignOut();
                // Quitamos la seguridad en caso de deslogueo
                Response.Redirect(RedirectLogin, true);
            }
            catch (Exception err)
            {
                throw err;
            }

        }
        private void EndSession()
        {

            // Does the same clean-up as lnkCerrarSesion_Click1, but leaves the Culture setting
            // unchanged and uses the default redirect overload.
            string RedirectLogin = System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"].ToString() + "/AppsAccess.aspx";
            this.Session.RemoveAll();
            this.Session.Clear();
            this.Session.Abandon();
            System.Web.Security.FormsAuthentication.SignOut();
            this.Response.Redirect(RedirectLogin);


        }
    }
}
