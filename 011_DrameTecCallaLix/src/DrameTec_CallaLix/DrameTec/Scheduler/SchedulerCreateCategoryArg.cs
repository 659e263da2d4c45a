/*
 * Reports the outcome of creating a category to handlers. Outside the assembly CreateSucceed is
 * read-only: only the internal setCreateSucceed changes it, and it reads false until that method
 * is called.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    public class SchedulerCreateCategoryArg
    {
        public Category CreatedCategory;                
        private bool createSucceed = false;

        public bool CreateSucceed
        {
            get
            {
                return createSucceed;
            }
        }
        internal void setCreateSucceed(bool succeed)
        {
            this.createSucceed = succeed;
        }
    }
}
