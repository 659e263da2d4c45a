/*
 * Reports the outcome of updating an event and carries the updated event. UpdateSucceed is
 * read-only outside the assembly, changes only through setUpdateSucceed and starts false.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class SchedulerUpdateEventArg
    {
        public Event UpdatedEvent;
        private bool updateSucceed = false;
        public bool UpdateSucceed
        {
            get
            {
                return this.updateSucceed;
            }
        }

        internal void setUpdateSucceed(bool succeed)
        {
            this.updateSucceed = succeed;
        }
    }
    
}
