/*
 * Binds ReceptionDetailWebService to its DAL with an int key and ReceptionDetailFinder as the
 * finder; only a pass-through constructor is added.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ReceptionDetailWebServiceBLL : GenericBLL<ReceptionDetailWebService, ReceptionDetailWebServiceDAL, int, ReceptionDetailFinder>
    {

        #region Constructor

        public ReceptionDetailWebServiceBLL(LoginInfo info)
            : base(info)
        {
        
        }

        #endregion

    }

}
