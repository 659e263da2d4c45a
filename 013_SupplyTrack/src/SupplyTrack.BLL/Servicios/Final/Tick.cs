/*
 * Handles an HTTP request by running TaskBLL.Tick under the anonymous login. Any exception is
 * logged instead of returned, and the current Global.Tick.Status is then written as plain text.
 */
using System;
using System.Web;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    public class Tick : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
    
            try
            {
                SupplyTrack.BLL.TaskBLL tbll = new SupplyTrack.BLL.TaskBLL(SupplyTrack.Objects.LoginInfo.Anonymous);
                tbll.Tick();
            }
            catch (Exception ex)
            {
                // The status is written even when Tick failed, because the response code below
                // runs after the catch.
                ErrorLog.Insert(ex);
            }

            context.Response.ContentType = "text/plain";
            context.Response.Write(Global.Tick.Status);
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET use a new handler instance for each request.
                return false;
            }
        }
    }
}
