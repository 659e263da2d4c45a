/*
 * Maps the current time to a status code of 0, 1 or 2 against three stored cut-off fields. While
 * FullVersion is true, checkExpired returns 1 without reading the clock.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DrameTec.Scheduler
{
    internal class ExpireManager
    {

        bool FullVersion = true; 
        DateTime validStartDate = new DateTime(2008, 4, 29);
        DateTime notifyLicenseDate = new DateTime(2008, 7, 15);
        DateTime disableControlDate = new DateTime(2008, 8, 26);

        /// <summary>
        /// Otherwise the result depends on the current time: before validStartDate gives 0, before
        /// notifyLicenseDate gives 1, up to and including disableControlDate gives 2, and anything
        /// later gives 0.
        /// </summary>
        public int checkExpired()
        {
            if(FullVersion)
                return 1;
            
            else if (DateTime.Compare(DateTime.Now, this.validStartDate) < 0)
                return 0;

            else if (DateTime.Compare(DateTime.Now, this.notifyLicenseDate) < 0)
                return 1;

            else if (DateTime.Compare(DateTime.Now, this.disableControlDate) <= 0)
                return 2;
            
            return 0;
        }
    }
}
