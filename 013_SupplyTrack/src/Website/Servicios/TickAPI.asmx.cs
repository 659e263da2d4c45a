/*
 * Runs the task tick for the login named in the query string under the current login info, appends
 * the current UTC time to the result's messages and returns the result as text.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.Servicios
{
    public class TickAPI : WebAPI
    {
        public override object ProcessRequest(WebAPI.ParametersAPI parameters)
        {
            int IdCompany = CurrentLoginInfo.IdCompany;
            string login = Request.QueryString["login"].Trim();

            var taskBizz = new TaskBLL(CurrentLoginInfo) { Login = login };
            var result = taskBizz.Tick();
            result.AddMessage("Current UTC Time: " + System.DateTime.UtcNow.ToString(Resources.SupplyTrack.DateTimeFormat));
            return result.ToString();
        }
    }
}
