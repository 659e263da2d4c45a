/*
 * Master page that closes the session of any request that is not authenticated and sends it to the
 * external login page, whose address is read from the BRIMELORSite setting. Page_Load turns off
 * response caching. It also redirects client postbacks that carry a short code in __EVENTTARGET to
 * the matching form, using __EVENTARGUMENT as that form's key.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Configuration;
using System.Web.Security;
using System.Xml.XPath;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace SupplyTrack.WEB.Masters
{
 public  class MasterDefault : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected ContentPlaceHolder ContentPlaceHolder1;

        protected override void OnInit(EventArgs e)
        {
            try
            {
                // The check runs before the content page's init finishes. A failed check or an
                // exception during it both lead to the logout redirect.
                if (!SupplyTrack.Objects.LoginInfo.IsAuthenticated(this.Context))
                {
                    lnkCerrarSesion_Click1(this, e);
                }
            }
            catch (Exception)
            {
                lnkCerrarSesion_Click1(this, e);
            }

            // base.OnInit only runs when the logout redirect above did not end the request.
            base.OnInit(e);
        }
    
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Marks responses as not cacheable and already expired, so the browser does not
                // show stale pages after logout.
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.Cache.SetExpires(System.DateTime.Now);

                if (Session["Login"] == null)
                {
                    // A missing Login session value only clears the forms-authentication ticket
                    // here and does not redirect.
                    FormsAuthentication.SignOut();
                }  

                string eventTarget;

                try
                {
                    eventTarget = Request.Params["__EVENTTARGET"];
                }
                catch (Exception)
                {
                    eventTarget = null;
                }

                // Each two-letter code chooses a target form, and the event argument is added to
                // that form's query string as its key.
                switch (eventTarget)
                {
                    
                    case "OC":
                        Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=C&IdOrden=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "OV":
                        Response.Redirect("../../Formas/OrdenesCompra.aspx?TipoOrden=V&IdOrden=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "FC":
                        Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=C&i&IdFactura=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "FV":
                        Response.Redirect("../../Formas/Facturas.aspx?TipoFactura=V&i&IdFactura=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "RU":
                        Response.Redirect("../../Formas/RecepcionUbicacion.aspx?IdRecepcion=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "PP":
                        Response.Redirect("../../Formas/Prepedimento.aspx?IdPrepedimento=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    case "CO":
                        Response.Redirect("../../Formas/CertificadOrigen.aspx?Referencia=" + Request.Params["__EVENTARGUMENT"]);
                        break;
                    // DT expects the argument as "id,type" separated by a comma. Without a comma,
                    // reading record[1] throws and the outer catch rethrows it.
                    case "DT":  string[] record = Request.Params["__EVENTARGUMENT"].Split(',');
                                Response.Redirect("../../Formas/DocumentoTransporte.aspx?IdDocumentoTransporte=" + record[0] + "&IdTipoTransporte=" + record[1]);
                                break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        
         protected void lnkCerrarSesion_Click1(object sender, EventArgs e)
         {
             try
             {
                 // The redirect target is built from configuration before the session is cleared.
                 string externalLogin = System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"].ToString() + "/AppsAccess.aspx";
                 Session.RemoveAll();
                 Session.Clear();
                 Session.Abandon();
                 // The Culture setting is reset to the initLanguage value before sign-out.
                 System.Configuration.ConfigurationSettings.AppSettings["Culture"] = System.Configuration.ConfigurationSettings.AppSettings["initLanguage"];
                 FormsAuthentication.SignOut();
                 // Passing true ends the request right after the redirect, so nothing after this
                 // call runs.
                 Response.Redirect(externalLogin, true);
             }
             catch (Exception a)
             {
                 throw a;
             }
         }

         void  EndSession()
         {
             string externalLogin = System.Configuration.ConfigurationSettings.AppSettings["BRIMELORSite"].ToString() + "/AppsAccess.aspx";
             Session.RemoveAll();
             Session.Clear();
             Session.Abandon();
             FormsAuthentication.SignOut();
             Response.Redirect(externalLogin);
             
         }
}
}
