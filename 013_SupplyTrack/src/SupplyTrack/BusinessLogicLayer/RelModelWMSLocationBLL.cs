/*
 * Business-logic class for RelModelWMSLocation records that adds nothing to GenericBLL; it pairs
 * the entity with RelModelWMSLocationDAL and RelFinder and passes the login info to the base.
 */
using SupplyTrack.Objects;
using XmlV2Class;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for RelModelWMSLocationBLL
    /// </summary>
    public class RelModelWMSLocationBLL : GenericBLL<RelModelWMSLocation, RelModelWMSLocationDAL, int, RelFinder>
    {
        public RelModelWMSLocationBLL(LoginInfo info)
            : base(info)
        {
        }


    }
}
