/*
 * Exposes the generic PreorderDetail business operations unchanged, passing the login to the base
 * class.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;


namespace SupplyTrack.BLL
{
    public class PreorderDetailBLL : GenericBLL<PreorderDetail, PreorderDetailDAL, int, PreorderDetailFinder>
    {
        public PreorderDetailBLL(LoginInfo info)
            : base(info)
        { }
    }
}
