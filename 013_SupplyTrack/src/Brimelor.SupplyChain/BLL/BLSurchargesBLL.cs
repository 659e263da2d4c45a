/*
 * Business-layer class for BLSurcharges that adds no members of its own; its behavior comes from
 * GenericBLL with BLSurchargesDAL, int keys and BLSurchargesFinder.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL
{
    public class BLSurchargesBLL : GenericBLL<BLSurcharges, BLSurchargesDAL, int, BLSurchargesFinder>
    {
        public BLSurchargesBLL(LoginInfo li)
            : base(li)
        {
        }


    }
}
