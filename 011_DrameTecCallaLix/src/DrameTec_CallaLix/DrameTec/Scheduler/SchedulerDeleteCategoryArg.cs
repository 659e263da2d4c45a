/*
 * Reports the outcome of deleting a category to handlers. Outside the assembly DeleteSucceed is
 * read-only: only the internal setDeleteSucceed changes it, and it stays false until that call.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class SchedulerDeleteCategoryArg
    {        
        public Category DeletedCategory;                
        private bool deleteSucceed = false;

        public bool DeleteSucceed
        {
            get
            {
                return this.deleteSucceed;
            }
        }
        internal void setDeleteSucceed(bool succeed )
        {
            this.deleteSucceed = succeed;
        }
    }
}
