/*
 * Declares only a constructor passing the login to GenericBLL, so every OriginXAffidavitDetail
 * operation is the base's, through its DAL.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{
    public class OriginXAffidavitDetailBLL : GenericBLL<OriginXAffidavitDetail, OriginXAffidavitDetailDAL, int, OriginXAffidavitDetail>
    {
        public OriginXAffidavitDetailBLL(LoginInfo info) : base(info) { }
    }
}
