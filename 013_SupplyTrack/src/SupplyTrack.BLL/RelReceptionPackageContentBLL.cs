/*
 * Business layer for RelReceptionPackageContent records. It adds nothing to GenericBLL beyond
 * binding its DAL, its int key and its finder type, and passing login info to the base.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// RelReceptionPackageContent BLL
    /// </summary>
    public class RelReceptionPackageContentBLL : GenericBLL<RelReceptionPackageContent, RelReceptionPackageContentDAL, int, RelReceptionPackageContentFinder>
    {
        #region *** Constructors ***

        public RelReceptionPackageContentBLL(LoginInfo info) : base(info) { }

        #endregion         
    }
}
