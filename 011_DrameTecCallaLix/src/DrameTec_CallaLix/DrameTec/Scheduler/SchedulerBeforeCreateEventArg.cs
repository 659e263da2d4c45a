/*
 * Carries an event that is about to be created. CreateEventCancel starts false, and a handler can
 * set it to true.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class SchedulerBeforeCreateEventArg
    {        
        public Event CreatedEvent;
        public bool CreateEventCancel = false;       
    }
}
