/*
 * Business-layer class for FDAStorageStatus that passes a culture string to a newly created
 * FDAStorageStatusDAL and returns that list of statuses as it comes back, with no checks or error
 * handling added.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class FDAStorageStatusBLL : GenericBLL<FDAStorageStatus, FDAStorageStatusDAL, int, FDAStorageStatus>
    {
        public FDAStorageStatusBLL(LoginInfo li) : base(li) { }

        public IList<FDAStorageStatus> SelectFDAStorageStatus(string culture)
        {
            FDAStorageStatusDAL fdaDAL = new FDAStorageStatusDAL();
            return fdaDAL.SelectFDAStorageStatus(culture);
        }
    }
}
