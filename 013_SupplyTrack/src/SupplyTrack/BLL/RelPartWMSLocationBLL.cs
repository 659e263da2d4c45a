/*
 * Business-layer class for RelPartWMSLocation that adds nothing to GenericBLL; its constructor
 * only passes the login info on to the base.
 */
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Resources;
using System.Web;
using System.Web.UI;

namespace SupplyTrack.BLL
{
    public class RelPartWMSLocationBLL : GenericBLL<RelPartWMSLocation, RelPartWMSLocationDAL, int, RelFinder>
    {
        public RelPartWMSLocationBLL(LoginInfo info) : base(info) { }
    }
}
