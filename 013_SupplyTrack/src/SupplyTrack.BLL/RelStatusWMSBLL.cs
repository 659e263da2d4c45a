/*
 * Business layer for RelStatusWMS records. GenericBLL supplies every operation, bound to
 * RelStatusWMSDAL, an int key and the general RelFinder.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.IBLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// RelStatusWMS BLL
    /// </summary>
    public class RelStatusWMSBLL : GenericBLL<RelStatusWMS, RelStatusWMSDAL, int, RelFinder>
    {
        #region *** Constructors ***

        public RelStatusWMSBLL(LoginInfo info) : base(info) { }

        #endregion         
    }
}
