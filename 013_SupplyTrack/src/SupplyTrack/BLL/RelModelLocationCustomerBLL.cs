/*
 * Business-layer class for RelModelLocationCustomer records that inherits everything from
 * GenericBLL with an Int32 key and the RelPartModelLocationFinder filter type, which
 * RelPartSupplierBLL also uses.
 */
namespace SupplyTrack.BLL
{
    #region Using Directives
    using System;
    using SupplyTrack.DAL;
    using Brimelor.Shared.Security;
    using IBatisNet.DataMapper.Exceptions;

    #endregion

    public class RelModelLocationCustomerBLL : GenericBLL<Objects.RelModelLocationCustomer, RelModelLocationCustomerDAL, Int32, Objects.RelPartModelLocationFinder>
    {
        #region Constructores
        public RelModelLocationCustomerBLL(Objects.LoginInfo info)
            : base(info)
        {
        }
        #endregion
    }
}
