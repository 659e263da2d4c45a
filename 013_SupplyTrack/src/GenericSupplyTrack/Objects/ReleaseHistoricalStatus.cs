/*
 * Gives historical release statuses a business class by binding the generic BLL to their object,
 * DAL, int keys and RelFinder.
 */
namespace SupplyTrack.BLL
{
    public class ReleaseHistoricalStatusBLL : GenericBLL<Objects.ReleaseHistoricalStatus, DAL.ReleaseHistoricalStatusDAL, int, Objects.RelFinder>
    {
        public ReleaseHistoricalStatusBLL(Objects.LoginInfo li)
            : base(li) { }
    }
}
