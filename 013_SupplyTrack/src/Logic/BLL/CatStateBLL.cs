/*
 * Declares only a constructor passing the login to GenericCatalogBLL, so every CatState operation
 * comes from that base.
 */
#region Using

using IBatisNet.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public class CatStateBLL :
        GenericCatalogBLL<CatState, CatStateDAL, int, CatalogFinder>
    {
        public CatStateBLL(LoginInfo info) : base(info)
        {
            
        }
    }
}
