/*
 * Business-layer class for RelPartSupplier records that adds no logic and inherits all behavior
 * from GenericBLL, with an Int32 key and RelPartModelLocationFinder as its filter.
 */
namespace SupplyTrack.BLL
{
    #region Using Directives
    using System;
    using SupplyTrack.DAL;
    using Brimelor.Shared.Security;
    using IBatisNet.DataMapper.Exceptions;

    #endregion

    public class RelPartSupplierBLL : GenericBLL<Objects.RelPartSupplier, RelPartSupplierDAL, Int32, Objects.RelPartModelLocationFinder>
    {
        #region Constructores
        public RelPartSupplierBLL(Objects.LoginInfo info)
            : base(info)
        {
        }
        #endregion
    }
}
