/*
 * Runs one task chosen by the IdTask query-string value: it loads the task, shows its code and
 * data, executes it and prints the result messages. Any failure shows the exception message
 * instead and is written to the error log.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TaskExecute : SupplyTrackPage
    {
        protected int IdTask
        {
            // Int32.Parse throws when IdTask is missing or not numeric; Page_Load catches this
            // like any other failure.
            get { return Int32.Parse(Request.QueryString["IdTask"]); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                TaskBLL taskBLL = new TaskBLL(getLoginInfo());
                Task t = taskBLL.Select(IdTask);

                lblInfo.Text = "Task code: " + t.TaskCode + "; Task data: '" + t.TaskData + "'";

                Brimelor.Shared.Tools.ResultMessages resultMessages = taskBLL.Execute(t);
                output.Text = resultMessages.ToString();
            }
            catch (Exception ex)
            {
                output.Text = ex.Message ?? ex.ToString();
                ErrorLog.Insert(ex);
            }
        }
    }
}
