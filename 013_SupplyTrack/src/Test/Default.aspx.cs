/*
 * Authenticates from query-string values during initialization and exposes the resulting login to
 * derived test pages. OnInit builds an authentication request from login, password, entity and
 * site values plus the configured site address, and stores the result. If authentication fails,
 * the page answers 403 with an access-denied text. CurrentLoginInfo throws the same message when
 * no login was stored.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Brimelor.Shared.Params;
using Brimelor.Shared.Tools;
using SupplyTrack.Objects;

namespace SupplyTrack.Test
{
    public class TestPage : Page 
    {
        private LoginInfo li;

        protected LoginInfo CurrentLoginInfo
        {
            get
            {
                // Guards against Authenticate having returned null, which would otherwise surface
                // later as a null reference.
                if (this.li == null)
                {
                    throw new Exception(Resources.SupplyTrack.AccessDenied);
                }
                return this.li;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            try
            {
                AuthenticationBrimelorD oBrimelorAuth = new AuthenticationBrimelorD();
                oBrimelorAuth.Login = Request.QueryString["login"];
                oBrimelorAuth.Password = Request.QueryString["password"];
                // A missing or non-numeric id falls back to 0 through the default argument.
                oBrimelorAuth.IdEntityLogin = Transform.ToInt32(Request.QueryString["idEntityLogin"], 0);
                oBrimelorAuth.IdCompanySite = Transform.ToInt32(Request.QueryString["idCompanySite"], 0);
                oBrimelorAuth.SiteUrl = Tools.ApplicationSettings.SiteAddress;

                this.li = LoginInfo.Authenticate(oBrimelorAuth);
            }
            catch (Exception ex)
            {
                // The 403 status and text are written before ending the response, and the rethrown
                // exception wraps the original for logging.
                Response.StatusCode = 403;
                Response.Write(Resources.SupplyTrack.AccessDenied);
                Response.End();
                throw new Exception(Resources.SupplyTrack.AccessDenied, ex);
            }
        }
    }
}
