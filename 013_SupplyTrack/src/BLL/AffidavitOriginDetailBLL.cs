/*
 * Links origins to affidavit origin detail records and deletes a detail record together with its
 * origin links. Both methods call a new DAL directly.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class AffidavitOriginDetailBLL : GenericBLL<AffidavitOriginDetail, AffidavitOriginDetailDAL, Int32, AffidavitOriginDetailFinder>
    {

        public AffidavitOriginDetailBLL(LoginInfo info) : base(info) { }
        #region Functions

        public void InsertOriginXAffidavitOriginDetail(AffidavitOriginDetail obj)
        {
            AffidavitOriginDetailDAL objDao = new AffidavitOriginDetailDAL();

            objDao.InsertOriginXAffidavitOriginDetail(obj);
        }

        public override void PhysicalDelete(int id)
        {
            AffidavitOriginDetailDAL objDao = new AffidavitOriginDetailDAL();

            // The origin links for this id are removed before the detail row itself. Keep this
            // order when changing the method, since the two deletes run as separate calls.
            objDao.PhysicalDeleteOriginsXAffidavit(id);
            objDao.PhysicalDelete(id);
        }

        #endregion
    }
}
